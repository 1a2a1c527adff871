using System.ComponentModel;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components;

/// <summary>
/// O que a marcação precisa além do código da tela: os painéis e modelos de item escritos em código
/// e os cliques que levam às funções privadas, como Button_OnClick faz com FuncaoRealinharMenu.
/// </summary>
public partial class NavegacaoComBarraDireitaGuia3D : UserControl<ModeloApresentacaoBarraDireitaGuia3D, Void, Void>, INotifyPropertyChanged
{
    /// <summary>
    /// O menu direito usa ModeloPainelItens e CriarBotaoGuia; a lista das linhas AB, XamlClosure_2.
    /// </summary>
    protected override void OnInitialized()
    {
        base.OnInitialized();
        MenuDireita.ItemsPanel = ModeloPainelItens;
        MenuDireita.ItemTemplate = new FuncDataTemplate<BotaoDireitaInfo3D>((_, _) => CriarBotaoGuia());
        ListaLinhasAb.ItemsPanel = new FuncTemplate<Panel?>(() => (Panel)XamlClosure_2.Build_9(null!));
        ListaLinhasAb.ItemTemplate = new FuncDataTemplate<object>((_, _) => (Control)XamlClosure_2.Build_10(null!));
    }

    private void RealinharBordadura_OnClick(object? sender, RoutedEventArgs e) => FuncaoRealinharBordaduraMenu();

    private void Manobra_OnClick(object? sender, RoutedEventArgs e) => FuncaoManobraMenu();

    private void CancelarBordadura_OnClick(object? sender, RoutedEventArgs e) => FuncaoCancelarBordadura();
}
