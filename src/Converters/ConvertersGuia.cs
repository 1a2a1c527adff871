using System;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Avalonia.Media.Immutable;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Converters;

public static class ConvertersGuia
{
    /// <summary>Cor em pincel sólido; o que não é cor não dá pincel.</summary>
    public static readonly IValueConverter ColorToIbrushConverter =
        new FuncValueConverter<object?, IBrush?>(valor => valor is Color cor ? new ImmutableSolidColorBrush(cor) : null);

    /// <summary>Número diferente de zero em verdadeiro, para esconder o item de valor zero; nulo é falso.</summary>
    public static readonly IValueConverter FloatToBoolConverter =
        new FuncValueConverter<object?, bool>(valor => Numero(valor) is { } numero && numero != 0);

    /// <summary>Prioridade do alarme (1 baixa, 2 média, 3 alta) na cor de fundo da sua etiqueta.</summary>
    public static readonly IValueConverter PrioridadeToBackgroundConverter =
        new FuncValueConverter<object?, IBrush>(valor => valor switch
        {
            1 => new ImmutableSolidColorBrush(Color.Parse("#FFDBFAA8")),
            2 => new ImmutableSolidColorBrush(Color.Parse("#FFFFEDB2")),
            3 => new ImmutableSolidColorBrush(Color.Parse("#FFFF575D")),
            _ => Brushes.Transparent,
        });

    /// <summary>Prioridade do alarme na cor do texto que contrasta com o fundo dela.</summary>
    public static readonly IValueConverter PrioridadeToForegroundConverter =
        new FuncValueConverter<object?, IBrush>(valor => valor switch
        {
            1 => new ImmutableSolidColorBrush(Color.Parse("#FF3B5B10")),
            2 => new ImmutableSolidColorBrush(Color.Parse("#FFB13F00")),
            _ => Brushes.White,
        });

    /// <summary>Segundos em "5h 30min"; os segundos que não fecham um minuto não contam.</summary>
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

    /// <summary>Texto de caminho em geometria; texto vazio não dá geometria.</summary>
    public static readonly IValueConverter StringToGeometryConverter =
        new FuncValueConverter<string?, Geometry?>(texto => string.IsNullOrWhiteSpace(texto) ? null : StreamGeometry.Parse(texto));

    /// <summary>"esquerda, cima, direita, baixo" em margem; texto vazio dá margem zero.</summary>
    public static readonly IValueConverter StringToThicknessConverter =
        new FuncValueConverter<string?, Thickness>(texto => string.IsNullOrWhiteSpace(texto) ? default : Thickness.Parse(texto));

    /// <summary>O valor de um tipo numérico; nulo para qualquer outro.</summary>
    private static double? Numero(object? valor) =>
        valor is IConvertible convertivel && convertivel.GetTypeCode() is >= TypeCode.SByte and <= TypeCode.Decimal
            ? convertivel.ToDouble(null)
            : null;
}
