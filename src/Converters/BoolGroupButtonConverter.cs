using System;
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Data;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Converters;

public class BoolGroupButtonConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if ((parameter is not string stringParameter) || (value is not int bModo))
        {
            return null;
        }
        
        // Compares using invariant text, so value 2 with parameter "2" checks the button. Any
        // other number unchecks it.
        return bModo.ToString(CultureInfo.InvariantCulture) == stringParameter;
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is not bool isChecked || parameter is not string strValue)
            return null;

        // Only the button being checked writes its number back. Unchecking a button, or a
        // parameter that is not an integer, leaves the source unchanged.
        if (int.TryParse(strValue, out var intValue) && isChecked)
        {
            return intValue; 
        }

        return BindingOperations.DoNothing;
    }
}
