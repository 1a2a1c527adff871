/*
 * Avalonia view for configuring vehicle GPS information, typed to its presentation model, with the
 * other two type arguments set to Void.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.GPS;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Gps
{
	public partial class ApresentacaoConfiguracaoInformacoesGps : UserControl<ModeloApresentacaoConfiguracaoInformacoesGpsVeiculo, Void, Void>
	{
		public ApresentacaoConfiguracaoInformacoesGps()
		{
			// Loads the layout declared in the matching XAML file, so named controls exist only
			// after this call.
			InitializeComponent();
		}
	}
}
