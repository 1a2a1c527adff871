/*
 * Avalonia view whose markup is paired with this partial class, built on a generic UserControl
 * base typed by its presentation model, an IdentidadeTipoControlador array and Void; CS0105
 * silences duplicate-using warnings.
 */
#pragma warning disable CS0105

using Avalonia;
using Avalonia.Controls;
using Avalonia.LogicalTree;
using Avalonia.Markup.Xaml;

using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.ModuloGuia;

public partial class ApresentacaoTelaSelecaoConfiguracaoVeiculo : UserControl<ModeloApresentacaoTelaSelecaoConfiguracaoVeiculo, IdentidadeTipoControlador[], Void>
{
    #region Construtores

    /// <summary>
    /// InitializeComponent loads the paired XAML, so named controls exist only after it runs.
    /// </summary>
    public ApresentacaoTelaSelecaoConfiguracaoVeiculo() => InitializeComponent();

    #endregion
}
