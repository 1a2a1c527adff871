/*
 * Avalonia code-behind for a user control typed on
 * ModeloApresentacaoTelaSelecaoConfiguracaoVeiculoGps; its only work is loading its markup.
 */
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.ModuloGuia;

public partial class
    ApresentacaoTelaSelecaoConfiguracaoVeiculoGps : UserControl<ModeloApresentacaoTelaSelecaoConfiguracaoVeiculoGps, Void, Void>
{
    public ApresentacaoTelaSelecaoConfiguracaoVeiculoGps()
    {
        // Builds the controls declared in the matching AXAML file, so named elements exist only
        // after this call.
        InitializeComponent();
    }
}
