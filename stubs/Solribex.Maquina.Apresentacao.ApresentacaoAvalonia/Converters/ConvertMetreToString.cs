// Stand-in for the maker's shared converter ConvertMetreToString: a length in metres as text.
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAvalonia.Converters
{
    public class ConvertMetreToString : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            value is IConvertible numero && value is not string
                ? string.Format(culture, "{0:0.00} m", numero.ToDouble(culture))
                : string.Empty;

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
