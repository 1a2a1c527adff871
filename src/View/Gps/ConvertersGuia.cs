using Avalonia.Data.Converters;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Gps;

public static class ConvertersGuia
{
    public static readonly IValueConverter StatusControladorToAltitudeConverter = new FuncValueConverter<object?, object?>(v => v);
    public static readonly IValueConverter StatusControladorToDataConverter = new FuncValueConverter<object?, object?>(v => v);
    public static readonly IValueConverter StatusControladorToHoraConverter = new FuncValueConverter<object?, object?>(v => v);
    public static readonly IValueConverter StatusControladorToLatitudeArcMeasurementConverter = new FuncValueConverter<object?, object?>(v => v);
    public static readonly IValueConverter StatusControladorToLongitudeArcMeasurementConverter = new FuncValueConverter<object?, object?>(v => v);
    public static readonly IValueConverter StatusControladorToQualidadeConverter = new FuncValueConverter<object?, object?>(v => v);
    public static readonly IValueConverter StatusControladorToSatelitesConverter = new FuncValueConverter<object?, object?>(v => v);
    public static readonly IValueConverter StatusControladorToVelocidadeConverter = new FuncValueConverter<object?, object?>(v => v);
}
