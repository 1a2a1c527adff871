using System.Windows.Input;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados
{
    public class ModeloApresentacaoMapa : Notificador, IModeloTela<IdentidadeTrabalho>
    {
        public ModeloApresentacaoMapa(IServicoNavegacao navegacao)
        {
            VoltarCommand = new SynchronizedCommand(navegacao.Voltar);
            ZoomInCommand = new SynchronizedCommand(() => Mapa?.ZoomIn());
            ZoomOutCommand = new SynchronizedCommand(() => Mapa?.ZoomOut());
            CentralizarViewCommand = new SynchronizedCommand(() => Mapa?.Centralizar());
            AlterarLegendaCommand = new SynchronizedCommand(() => { });
        }

        public IMapa? Mapa { get; set; }
        public double Velocidade { get; set; }
        public double Distancia { get; set; }
        public float DistanciaMinima { get; set; }
        public float DistanciaMaxima { get; set; }
        public bool PodeAlterarLegenda { get; set; }
        public Color CorFundo { get; set; }
        public ICommand ZoomInCommand { get; }
        public ICommand ZoomOutCommand { get; }
        public ICommand CentralizarViewCommand { get; }
        public ICommand AlterarLegendaCommand { get; }
        public ICommand VoltarCommand { get; }

        public void Abrir(IdentidadeTrabalho parametro)
        {
        }
    }
}
