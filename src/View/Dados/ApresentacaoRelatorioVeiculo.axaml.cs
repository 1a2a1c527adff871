using Avalonia.Controls;
using Avalonia.Markup.Xaml;

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados
{
  public class ApresentacaoRelatorioVeiculo :
    UserControl<ModeloApresentacaoRelatorioVeiculo, IdentidadeTrabalho, Void>
  {
    [GeneratedCode( "Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.12.0" )]
    internal TextBlock EmTransladoPorcentagem;

    [GeneratedCode( "Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.12.0" )]
    internal TextBlock TempoParado;

    public ApresentacaoRelatorioVeiculo()
    {
      this.InitializeComponent();
    }

    [GeneratedCode( "Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.12.0" )]
    [ExcludeFromCodeCoverage]
    public void InitializeComponent( bool loadXaml = true )
    {
      if ( loadXaml )
      {
        AvaloniaXamlLoader.Load( this );
      }
      var nameScope = this.FindNameScope();
      this.EmTransladoPorcentagem =
        nameScope?.Find<TextBlock>( "EmTransladoPorcentagem" );
      this.TempoParado =
        nameScope?.Find<TextBlock>( "TempoParado" );
    }
  }
}
