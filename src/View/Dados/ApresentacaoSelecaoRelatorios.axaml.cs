/*
 * Code-behind for an Avalonia user control whose generic base ties it to
 * ModeloApresentacaoSelecaoRelatorios, IdentidadeTrabalho and Void; the constructor only loads its
 * markup.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
#nullable enable
namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados;

public partial class ApresentacaoSelecaoRelatorios : UserControl<ModeloApresentacaoSelecaoRelatorios, IdentidadeTrabalho, Void>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ApresentacaoSelecaoRelatorios"/> class.
    /// </summary>
    public ApresentacaoSelecaoRelatorios()
    {
        // Loads the paired AXAML markup and builds the control's visual tree, so named children
        // exist only after this call.
        InitializeComponent();
    }
}
