/*
 * Loads the light bar's two distances from the vehicle configuration in Abrir, lets the screen
 * edit them, and writes them back through Gravar when SalvarCommand runs. Each distance setter
 * turns PodeSalvar on when Definir reports a change, and Abrir and an accepted save turn it off,
 * so PodeSalvar tracks unsaved edits. The screen supplies both pop-up commands; while they are
 * null, a save's outcome shows nothing.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo
{
    /// <summary>
    /// The light bar's distance between LEDs and realignment distance, read from the controller and saved to it.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo : Notificador, IModeloTela<Void>
    {
        private readonly ModeloAplicacaoConfiguracaoVeiculo configuracao;
        private int distanciaEntreLeds;
        private int distanciaRealinhamento;
        private bool podeSalvar;

        public ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo(IServicoNavegacao navegacao, ModeloAplicacaoConfiguracaoVeiculo configuracao)
        {
            this.configuracao = configuracao;
            VoltarCommand = new SynchronizedCommand(navegacao.Voltar);
            SalvarCommand = new SynchronizedCommand(Salvar);
        }

        public int DistanciaEntreLeds
        {
            get => distanciaEntreLeds;
            set
            {
                if (Definir(ref distanciaEntreLeds, value))
                {
                    PodeSalvar = true;
                }
            }
        }

        public int DistanciaRealinhamento
        {
            get => distanciaRealinhamento;
            set
            {
                if (Definir(ref distanciaRealinhamento, value))
                {
                    PodeSalvar = true;
                }
            }
        }

        public bool PodeSalvar { get => podeSalvar; set => Definir(ref podeSalvar, value); }
        public ICommand SalvarCommand { get; }
        public ICommand VoltarCommand { get; }
        public ICommand? ShowPopUpSalvar { get; set; }
        public ICommand? ShowPopUpErro { get; set; }

        public void Abrir(Void parametro)
        {
            var atual = configuracao.Configuracao;
            DistanciaEntreLeds = atual.DistanciaEntreLeds;
            DistanciaRealinhamento = atual.DistanciaRealinhamento;
            // Loading the stored values goes through the setters and can turn PodeSalvar on, so it
            // is cleared afterwards; otherwise a freshly opened screen would offer to save
            // unchanged values.
            PodeSalvar = false;
        }

        /// <summary>Saves both distances and shows the success pop-up, or the error one when the controller refuses.</summary>
        private async Task Salvar()
        {
            // Both values are copied before the await, so the write uses what was on screen when
            // the save started, even if the user edits meanwhile.
            var entreLeds = DistanciaEntreLeds;
            var realinhamento = DistanciaRealinhamento;
            var aceitas = await configuracao.Gravar(c =>
            {
                c.DistanciaEntreLeds = entreLeds;
                c.DistanciaRealinhamento = realinhamento;
            });
            if (aceitas)
            {
                // Only an accepted write clears PodeSalvar; after a refusal the edits stay marked
                // unsaved so the user can try again.
                PodeSalvar = false;
                ShowPopUpSalvar?.Execute(null);
            }
            else
            {
                ShowPopUpErro?.Execute(null);
            }
        }
    }
}
