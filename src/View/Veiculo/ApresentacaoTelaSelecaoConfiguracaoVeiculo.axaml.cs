/*
 * Code-behind for an Avalonia view built on a generic UserControl base that takes a presentation
 * model type, an IdentidadeTipoControlador array and Void as type arguments; it adds no logic
 * beyond loading its markup.
 */
using Avalonia;
using Avalonia.LogicalTree;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Veiculo;

public partial class ApresentacaoTelaSelecaoConfiguracaoVeiculo : UserControl<ModeloApresentacaoTelaSelecaoConfiguracaoVeiculo, IdentidadeTipoControlador[], Void>
{

    /// <summary>
    /// Parameterless, so the view can be created from markup.
    /// </summary>
    public ApresentacaoTelaSelecaoConfiguracaoVeiculo ()
    {

        // Builds the controls declared in the paired .axaml file; nothing defined there exists
        // until this runs.
        InitializeComponent ();

    }

}
