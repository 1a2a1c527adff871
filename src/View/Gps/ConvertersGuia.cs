using System;
using System.Globalization;
using Avalonia.Data.Converters;
using Solribex.Maquina.Controlador;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Gps;

/// <summary>
/// The controller's GPS status as text, one card per converter; with no status, the card stays empty.
/// </summary>
public static class ConvertersGuia
{
    public static readonly IValueConverter StatusControladorToAltitudeConverter =
        new ConversorStatus((s, c) => string.Format(c, "{0:0.0} m", s.Altitude));

    public static readonly IValueConverter StatusControladorToDataConverter =
        new ConversorStatus((s, _) => s.DataHora.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));

    public static readonly IValueConverter StatusControladorToHoraConverter =
        new ConversorStatus((s, _) => s.DataHora.ToString("HH:mm:ss", CultureInfo.InvariantCulture));

    public static readonly IValueConverter StatusControladorToLatitudeArcMeasurementConverter =
        new ConversorStatus((s, c) => GrausMinutosSegundos(s.Latitude, "N", "S", c));

    public static readonly IValueConverter StatusControladorToLongitudeArcMeasurementConverter =
        new ConversorStatus((s, c) => GrausMinutosSegundos(s.Longitude, "L", "O", c));

    public static readonly IValueConverter StatusControladorToQualidadeConverter =
        new ConversorStatus((s, c) => s.Qualidade switch
        {
            0 => "Inválido",
            1 => "Autônomo",
            2 => "Diferencial",
            3 => "Preciso",
            4 => "RTK fixo",
            5 => "RTK flutuante",
            6 => "Estimado",
            7 => "Manual",
            8 => "Simulado",
            _ => s.Qualidade.ToString(c),
        });

    public static readonly IValueConverter StatusControladorToSatelitesConverter =
        new ConversorStatus((s, c) => s.Satelites.ToString(c));

    public static readonly IValueConverter StatusControladorToVelocidadeConverter =
        new ConversorStatus((s, c) => string.Format(c, "{0:0.0} km/h", s.Velocidade));

    /// <summary>Decimal degrees as degrees, minutes and seconds (hundredths), with the hemisphere: the positive one, or the negative one.</summary>
    private static string GrausMinutosSegundos(double graus, string positivo, string negativo, CultureInfo cultura)
    {
        // Rounds before dividing, so that 59.999" does not show as 60.00".
        var centesimos = (long)Math.Round(Math.Abs(graus) * 360000, MidpointRounding.AwayFromZero);
        var segundos = centesimos % 6000 / 100.0;
        var minutos = centesimos / 6000 % 60;
        var grausInteiros = centesimos / 360000;
        return string.Format(cultura, "{0}° {1:00}' {2:00.00}\" {3}", grausInteiros, minutos, segundos, graus < 0 ? negativo : positivo);
    }

    private sealed class ConversorStatus : IValueConverter
    {
        private readonly Func<StatusControlador, CultureInfo, string> texto;

        public ConversorStatus(Func<StatusControlador, CultureInfo, string> texto) => this.texto = texto;

        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            value is StatusControlador status ? texto(status, culture) : string.Empty;

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
