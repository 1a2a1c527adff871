using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Converters;

public static class ConvertersGuia
{
    public static readonly IValueConverter ColorToIbrushConverter = new FuncValueConverter<object?, object?>(v => v);
    public static readonly IValueConverter FloatToBoolConverter = new FuncValueConverter<object?, object?>(v => v);
    public static readonly IValueConverter PrioridadeToBackgroundConverter = new FuncValueConverter<object?, object?>(v => v);
    public static readonly IValueConverter PrioridadeToForegroundConverter = new FuncValueConverter<object?, object?>(v => v);
    public static readonly IValueConverter SecondToHourToStringConverter = new FuncValueConverter<object?, object?>(v => v);
    /// <summary>Texto de caminho em geometria; texto vazio não dá geometria.</summary>
    public static readonly IValueConverter StringToGeometryConverter =
        new FuncValueConverter<string?, Geometry?>(texto => string.IsNullOrWhiteSpace(texto) ? null : StreamGeometry.Parse(texto));

    /// <summary>"esquerda, cima, direita, baixo" em margem; texto vazio dá margem zero.</summary>
    public static readonly IValueConverter StringToThicknessConverter =
        new FuncValueConverter<string?, Thickness>(texto => string.IsNullOrWhiteSpace(texto) ? default : Thickness.Parse(texto));
}
