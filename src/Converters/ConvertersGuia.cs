using System;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Avalonia.Media.Immutable;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Converters;

public static class ConvertersGuia
{
    /// <summary>A colour as a solid brush; what is not a colour gives no brush.</summary>
    public static readonly IValueConverter ColorToIbrushConverter =
        new FuncValueConverter<object?, IBrush?>(valor => valor is Color cor ? new ImmutableSolidColorBrush(cor) : null);

    /// <summary>A non-zero number as true, to hide the item whose value is zero; null is false.</summary>
    public static readonly IValueConverter FloatToBoolConverter =
        new FuncValueConverter<object?, bool>(valor => Numero(valor) is { } numero && numero != 0);

    /// <summary>The alarm's priority (1 low, 2 medium, 3 high) as the background colour of its label.</summary>
    public static readonly IValueConverter PrioridadeToBackgroundConverter =
        new FuncValueConverter<object?, IBrush>(valor => valor switch
        {
            1 => new ImmutableSolidColorBrush(Color.Parse("#FFDBFAA8")),
            2 => new ImmutableSolidColorBrush(Color.Parse("#FFFFEDB2")),
            3 => new ImmutableSolidColorBrush(Color.Parse("#FFFF575D")),
            _ => Brushes.Transparent,
        });

    /// <summary>The alarm's priority as the text colour that contrasts with its background.</summary>
    public static readonly IValueConverter PrioridadeToForegroundConverter =
        new FuncValueConverter<object?, IBrush>(valor => valor switch
        {
            1 => new ImmutableSolidColorBrush(Color.Parse("#FF3B5B10")),
            2 => new ImmutableSolidColorBrush(Color.Parse("#FFB13F00")),
            _ => Brushes.White,
        });

    /// <summary>Seconds as "5h 30min"; the seconds that do not make up a minute are not counted.</summary>
    public static readonly IValueConverter SecondToHourToStringConverter =
        new FuncValueConverter<object?, string>(valor =>
        {
            if (Numero(valor) is not { } segundos)
            {
                return "";
            }

            var minutos = (long)Math.Floor(Math.Max(0, segundos) / 60);
            return $"{minutos / 60}h {minutos % 60:00}min";
        });

    /// <summary>Path text as a geometry; empty text gives no geometry.</summary>
    public static readonly IValueConverter StringToGeometryConverter =
        new FuncValueConverter<string?, Geometry?>(texto => string.IsNullOrWhiteSpace(texto) ? null : StreamGeometry.Parse(texto));

    /// <summary>"left, top, right, bottom" as a margin; empty text gives a zero margin.</summary>
    public static readonly IValueConverter StringToThicknessConverter =
        new FuncValueConverter<string?, Thickness>(texto => string.IsNullOrWhiteSpace(texto) ? default : Thickness.Parse(texto));

    /// <summary>The value of a numeric type; null for any other.</summary>
    private static double? Numero(object? valor) =>
        valor is IConvertible convertivel && convertivel.GetTypeCode() is >= TypeCode.SByte and <= TypeCode.Decimal
            ? convertivel.ToDouble(null)
            : null;
}
