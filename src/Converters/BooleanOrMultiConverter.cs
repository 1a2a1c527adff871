/*
 * Combines a multi-binding's values with a logical OR: true when any value is a boxed true,
 * otherwise false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Converters;

using Avalonia.Data.Converters;

public sealed class BooleanOrMultiConverter : IMultiValueConverter
{
    public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values == null || values.Count == 0)
            return false;

        foreach (var v in values)
            if (v is true)
                return true;

        return false;
    }
}
