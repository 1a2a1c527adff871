/*
 * Handles two input events of this control: a pointer press on the map closes the right-side menu
 * if it is open, and the realign click hands off to FuncaoRealinharMenu.
 */
using System.ComponentModel;
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components;

public partial class NavegacaoComBarraDireitaGuia3D : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoBarraDireitaGuia3D, Void, Void>, INotifyPropertyChanged
{
    private void Mapa_OnPointerPressed(object? sender, PointerPressedEventArgs e)
    {
        // Writes only when the menu is open, so pressing the map with it closed changes nothing.
        if (MenuDireitaVisible)
        {
            MenuDireitaVisible = false;
        }
    }
    private void RealinharLinhas_OnClick(object? sender, RoutedEventArgs e)
    {
        // The click's sender and arguments go unused.
        FuncaoRealinharMenu();
    }
}
