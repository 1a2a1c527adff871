/*
 * Loads the vehicle's maximum and minimum speeds from the vehicle configuration in Abrir and
 * writes them back through Gravar in SalvarParametros, a public method that returns whether the
 * write was accepted instead of a command. SalvarHabilitado is set when a speed setter's Definir
 * reports a change and cleared after Abrir loads the values and after an accepted save.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo
{
    /// <summary>
    /// The vehicle's maximum and minimum speeds, read from the controller and saved to it.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoVeiculoVeiculo : Notificador, IModeloTela<Void>
    {
        private readonly ModeloAplicacaoConfiguracaoVeiculo configuracao;
        private int velocidadeMaxima;
        private int velocidadeMinima;
        private bool salvarHabilitado;

        public ModeloApresentacaoConfiguracaoVeiculoVeiculo(IServicoNavegacao navegacao, ModeloAplicacaoConfiguracaoVeiculo configuracao)
        {
            this.configuracao = configuracao;
            VoltarCommand = new SynchronizedCommand(navegacao.Voltar);
        }

        public int VelocidadeMaxima
        {
            get => velocidadeMaxima;
            set
            {
                if (Definir(ref velocidadeMaxima, value))
                {
                    SalvarHabilitado = true;
                }
            }
        }

        public int VelocidadeMinima
        {
            get => velocidadeMinima;
            set
            {
                if (Definir(ref velocidadeMinima, value))
                {
                    SalvarHabilitado = true;
                }
            }
        }

        public bool SalvarHabilitado { get => salvarHabilitado; set => Definir(ref salvarHabilitado, value); }
        public ICommand VoltarCommand { get; }

        public void Abrir(Void parametro)
        {
            var atual = configuracao.Configuracao;
            VelocidadeMaxima = atual.VelocidadeMaxima;
            VelocidadeMinima = atual.VelocidadeMinima;
            // The setters above switch SalvarHabilitado on while loading, so it is reset here to
            // show no pending edits.
            SalvarHabilitado = false;
        }

        /// <summary>Saves both speeds to the controller; returns whether it accepted them.</summary>
        public async Task<bool> SalvarParametros()
        {
            // Copied before the await so the write uses the speeds as they were when the save
            // began.
            var maxima = VelocidadeMaxima;
            var minima = VelocidadeMinima;
            var aceitas = await configuracao.Gravar(c =>
            {
                c.VelocidadeMaxima = maxima;
                c.VelocidadeMinima = minima;
            });
            if (aceitas)
            {
                SalvarHabilitado = false;
            }
            else
            {
                // The screen's error pop-up: its host shows its own template.
                await DialogHost.Show(DialogType.Ok, new PopupConfigParams(), "ErroPopUpId");
            }

            // On refusal this returns false only after the error pop-up's Show task completes, and
            // SalvarHabilitado stays true so the save can be retried.
            return aceitas;
        }
    }
}
