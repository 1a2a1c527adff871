using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Veiculo;

public partial class ApresentacaoTelaSelecaoConfiguracaoVeiculoGps : UserControl<
    ModeloApresentacaoTelaSelecaoConfiguracaoVeiculoGps, 
    Void,
    Void>
{
    public ApresentacaoTelaSelecaoConfiguracaoVeiculoGps()
    {
        this.InitializeComponent();
    }

}
