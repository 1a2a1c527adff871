/*
 * View for a vehicle light-bar configuration model; once loaded, it hands that model the commands
 * that open its save and error popups.
 */
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.ModuloGuia
{
    public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo :
        UserControl<
            ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo,
            Void,
            Void>
    {
        public ApresentacaoConfiguracaoBarraDeLuzVeiculo() => InitializeComponent();
        protected override void OnLoaded(RoutedEventArgs e)
        {
            base.OnLoaded(e);

            // The model keeps these commands so it can open the save and error popups itself.
            ModeloApresentacao.ShowPopUpSalvar = SalvarPopUp.OpenDialogCommand;
            ModeloApresentacao.ShowPopUpErro = ErroPopUp.OpenDialogCommand;
        }
    }
}
