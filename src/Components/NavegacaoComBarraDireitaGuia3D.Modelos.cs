using System.ComponentModel;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components;

public partial class NavegacaoComBarraDireitaGuia3D : UserControl<ModeloApresentacaoBarraDireitaGuia3D, Void, Void>, INotifyPropertyChanged
{
    /// <summary>
    /// Liga aos elementos da marcação os painéis e os modelos de item escritos em código: o menu
    /// direito com ModeloPainelItens e CriarBotaoGuia, a lista das linhas AB com XamlClosure_2.
    /// </summary>
    protected override void OnInitialized()
    {
        base.OnInitialized();
        MenuDireita.ItemsPanel = ModeloPainelItens;
        MenuDireita.ItemTemplate = new FuncDataTemplate<BotaoDireitaInfo3D>((_, _) => CriarBotaoGuia());
        ListaLinhasAb.ItemsPanel = new FuncTemplate<Panel?>(() => (Panel)XamlClosure_2.Build_9(null!));
        ListaLinhasAb.ItemTemplate = new FuncDataTemplate<object>((_, _) => (Control)XamlClosure_2.Build_10(null!));
    }
}
