using Avalonia.Markup.Xaml;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Views.Dados
{
	public partial class ApresentacaoAnimacaoPrioridadeAlarmeVeiculoGuia : Avalonia.Controls.UserControl
	{
		public ApresentacaoAnimacaoPrioridadeAlarmeVeiculoGuia() => InitializeComponent();
	}
}
