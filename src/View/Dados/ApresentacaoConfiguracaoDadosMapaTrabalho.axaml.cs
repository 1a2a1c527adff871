/*
 * Code-behind for an Avalonia user control built on the generic UserControl base, typed with
 * ModeloApresentacaoConfiguracaoDadosMapaTrabalho and two Void arguments, declaring ZoomIn,
 * ZoomOut and VistaAerea click handlers.
 */
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados;

public partial class ApresentacaoConfiguracaoDadosMapaTrabalho : UserControl<ModeloApresentacaoConfiguracaoDadosMapaTrabalho, Void, Void>
{

	public ApresentacaoConfiguracaoDadosMapaTrabalho()
	{
		// Loads this control's XAML markup, which has to run before any element declared in that
		// markup exists on the control.
		InitializeComponent();
	}

    private void ZoomIn_OnClick(object sender, RoutedEventArgs e)
    {
    
    }

    private void ZoomOut_OnClick(object sender, RoutedEventArgs e)
    {
    
    }

    private void VistaAerea_OnClick(object sender, RoutedEventArgs e)
    {

    }    
}
