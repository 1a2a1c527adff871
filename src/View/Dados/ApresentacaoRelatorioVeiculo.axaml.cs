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
  public partial class ApresentacaoRelatorioVeiculo :
    UserControl<ModeloApresentacaoRelatorioVeiculo, IdentidadeTrabalho, Void>
  {
    public ApresentacaoRelatorioVeiculo()
    {
      this.InitializeComponent();
    }
  }
}
