/*
 * Avalonia view whose load step hands the save popup's open-dialog command to its presentation
 * model, letting the model open that popup.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.ModuloGuia;

public partial class ApresentacaoConfiguracaoSecaoVeiculo :
	UserControl<ModeloApresentacaoConfiguracaoSecaoVeiculo, IdentidadeTipoControlador[], Void>
{
	public ApresentacaoConfiguracaoSecaoVeiculo()
	{
		InitializeComponent();
	}

	protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
	{
		base.OnLoaded(e);
		
		// Assumes the model is set by load time; if it is null, this line throws.
		ModeloApresentacao!.ShowPopUpSalvar = SalvarPopUp.OpenDialogCommand;
	}
}
