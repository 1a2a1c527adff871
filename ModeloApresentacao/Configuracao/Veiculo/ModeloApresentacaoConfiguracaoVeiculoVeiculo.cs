using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo
{
    public class ModeloApresentacaoConfiguracaoVeiculoVeiculo : Notificador
    {
        private int velocidadeMaxima;
        private int velocidadeMinima;
        private bool salvarHabilitado;

        public ModeloApresentacaoConfiguracaoVeiculoVeiculo(IServicoNavegacao navegacao)
        {
            VoltarCommand = new SynchronizedCommand(navegacao.Voltar);
        }

        public int VelocidadeMaxima { get => velocidadeMaxima; set => Definir(ref velocidadeMaxima, value); }
        public int VelocidadeMinima { get => velocidadeMinima; set => Definir(ref velocidadeMinima, value); }
        public bool SalvarHabilitado { get => salvarHabilitado; set => Definir(ref salvarHabilitado, value); }
        public ICommand VoltarCommand { get; }

        public Task<bool> SalvarParametros() => Task.FromResult(false);
    }
}
