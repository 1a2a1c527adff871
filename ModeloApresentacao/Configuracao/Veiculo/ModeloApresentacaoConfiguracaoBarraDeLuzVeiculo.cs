using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo
{
    public class ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo : Notificador
    {
        private int distanciaEntreLeds;
        private int distanciaRealinhamento;
        private bool podeSalvar;

        public ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo(IServicoNavegacao navegacao)
        {
            VoltarCommand = new SynchronizedCommand(navegacao.Voltar);
            SalvarCommand = new SynchronizedCommand(() => { });
        }

        public int DistanciaEntreLeds { get => distanciaEntreLeds; set => Definir(ref distanciaEntreLeds, value); }
        public int DistanciaRealinhamento { get => distanciaRealinhamento; set => Definir(ref distanciaRealinhamento, value); }
        public bool PodeSalvar { get => podeSalvar; set => Definir(ref podeSalvar, value); }
        public ICommand SalvarCommand { get; }
        public ICommand VoltarCommand { get; }
        public ICommand? ShowPopUpSalvar { get; set; }
        public ICommand? ShowPopUpErro { get; set; }
    }
}
