/*
 * Multi-binding converter that gives a ConfiguracaoSecao a horizontal margin of 8 on each side,
 * unless it is the last entry in its collection, which gets no margin.
 */
using Avalonia.Data.Converters;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

using Solribex.Maquina.Controladores.ModeloAplicacao;



namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao;

public class ItemMarginConverter : IMultiValueConverter {
    public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture) {
        if (values[0] is ConfiguracaoSecao item && values[1] is ObservableCollection<ConfiguracaoSecao> collection) {
            int index = collection.IndexOf(item);

            // With three sections, index 2 gets zero margin. An item missing from an empty
            // collection also lands here, because IndexOf gives -1 and Count - 1 is -1.
            if (index == collection.Count - 1) {
                return new Avalonia.Thickness(0, 0, 0, 0);
            } else {
                return new Avalonia.Thickness(8, 0, 8, 0);
            }
        }

        // Used when the first two values are not a section and a section collection.
        return new Avalonia.Thickness(0, 0, 0, 0);
    }
}
