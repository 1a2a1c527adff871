using System.ComponentModel;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components;

/// <summary>
/// What the markup needs besides the screen's code: the item panels and item templates written in code
/// and the clicks that lead to the private functions, as RealinharLinhas_OnClick does with FuncaoRealinharMenu.
/// </summary>
public partial class NavegacaoComBarraDireitaGuia3D : UserControl<ModeloApresentacaoBarraDireitaGuia3D, Void, Void>, INotifyPropertyChanged
{
    /// <summary>
    /// The right menu uses ModeloPainelItens and CriarBotaoGuia; the list of AB lines, ModelosListaLinhasAb.
    /// </summary>
    protected override void OnInitialized()
    {
        base.OnInitialized();
        MenuDireita.ItemsPanel = ModeloPainelItens;
        MenuDireita.ItemTemplate = new FuncDataTemplate<BotaoDireitaInfo3D>((_, _) => CriarBotaoGuia());
        ListaLinhasAb.ItemsPanel = new FuncTemplate<Panel?>(() => (Panel)ModelosListaLinhasAb.CriarPainel(null!));
        ListaLinhasAb.ItemTemplate = new FuncDataTemplate<object>((_, _) => (Control)ModelosListaLinhasAb.CriarItem(null!));
    }

    private void RealinharBordadura_OnClick(object? sender, RoutedEventArgs e) => FuncaoRealinharBordaduraMenu();

    private void Manobra_OnClick(object? sender, RoutedEventArgs e) => FuncaoManobraMenu();

    private void CancelarBordadura_OnClick(object? sender, RoutedEventArgs e) => FuncaoCancelarBordadura();
}
