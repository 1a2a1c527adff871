using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo
{
    public class ModeloApresentacaoConfiguracaoSecaoVeiculo : Notificador
    {
        private float? larguraMinimaSecaoRoboM;
        private bool podeSalvar;

        public ModeloApresentacaoConfiguracaoSecaoVeiculo(IServicoNavegacao navegacao)
        {
            EvCancelar = new SynchronizedCommand(navegacao.Voltar);
            OnCoordenadasVerticais = new SynchronizedCommand(() => navegacao.NavegarPorNome("DeslocamentoVertical"));
            OnCoordenadasHorizontais = new SynchronizedCommand(() => navegacao.NavegarPorNome("DeslocamentoHorizontal"));
        }

        public ModeloSecao Model { get; } = new();
        public float? LarguraMinimaSecaoRoboM { get => larguraMinimaSecaoRoboM; set => Definir(ref larguraMinimaSecaoRoboM, value); }
        public bool PodeSalvar { get => podeSalvar; set => Definir(ref podeSalvar, value); }
        public ICommand? ShowPopUpSalvar { get; set; }
        public ICommand EvCancelar { get; }
        public ICommand OnCoordenadasVerticais { get; }
        public ICommand OnCoordenadasHorizontais { get; }

        public class ModeloSecao : Notificador
        {
            public float LarguraTotalAplicacaoRoboM { get; set; }
            public float DeslocamentoFrontalM { get; set; }
            public float DeslocamentoLateralM { get; set; }
        }
    }
}
