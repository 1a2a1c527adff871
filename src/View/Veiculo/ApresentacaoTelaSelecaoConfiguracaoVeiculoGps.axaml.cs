using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Veiculo;

public class ApresentacaoTelaSelecaoConfiguracaoVeiculoGps : UserControl<
    ModeloApresentacaoTelaSelecaoConfiguracaoVeiculoGps, 
    Void,
    Void>
{
    public ApresentacaoTelaSelecaoConfiguracaoVeiculoGps()
    {
        this.InitializeComponent();
    }

    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.8.0"), ExcludeFromCodeCoverage]
    public void InitializeComponent(global::System.Boolean loadXaml = true)
    {
        if (loadXaml) global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        var nameScope = this.FindNameScope();
        MainPanel = nameScope?.Find<global::Avalonia.Controls.Panel>("MainPanel");
        BarraStatus = nameScope?.Find<global::Solribex.Apresentacao.Avalonia.Headers.VHeader>("BarraStatus");
    }

    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.8.0")]
    internal global::Avalonia.Controls.Panel? MainPanel;

    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.8.0")]
    internal global::Solribex.Apresentacao.Avalonia.Headers.VHeader? BarraStatus;
}
