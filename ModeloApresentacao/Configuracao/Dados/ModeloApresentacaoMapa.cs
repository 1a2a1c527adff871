using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Trabalhos;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados
{
    /// <summary>
    /// A work's map: the track colored by its distance from the line, the operation data and the
    /// legend, which takes effect on the map only once applied.
    /// </summary>
    public class ModeloApresentacaoMapa : Notificador, IModeloTela<IdentidadeTrabalho>
    {
        // Starting legend (cm): green up to the minimum, yellow up to the maximum, red above it.
        private const float DistanciaMinimaInicial = 10;
        private const float DistanciaMaximaInicial = 20;

        private readonly RepositorioTrabalhos trabalhos;
        private IReadOnlyList<PontoTrilha> trilha = Array.Empty<PontoTrilha>();
        private IMapa? mapa;
        private double velocidade;
        private double distancia;
        private float distanciaMinima = DistanciaMinimaInicial;
        private float distanciaMaxima = DistanciaMaximaInicial;
        private float minimaAplicada = DistanciaMinimaInicial;
        private float maximaAplicada = DistanciaMaximaInicial;
        private Color corFundo = Color.Parse("#FF04191F");

        public ModeloApresentacaoMapa(IServicoNavegacao navegacao, RepositorioTrabalhos trabalhos)
        {
            this.trabalhos = trabalhos;
            VoltarCommand = new SynchronizedCommand(navegacao.Voltar);
            ZoomInCommand = new SynchronizedCommand(() => Mapa?.ZoomIn());
            ZoomOutCommand = new SynchronizedCommand(() => Mapa?.ZoomOut());
            CentralizarViewCommand = new SynchronizedCommand(() => Mapa?.Centralizar());
            AlterarLegendaCommand = new SynchronizedCommand(AlterarLegenda);
        }

        /// <summary>The screen's map, handed to the model; it then receives the track and the legend.</summary>
        public IMapa? Mapa
        {
            get => mapa;
            set
            {
                if (Definir(ref mapa, value))
                {
                    Desenhar();
                }
            }
        }

        /// <summary>km/h, the average over the track's points.</summary>
        public double Velocidade { get => velocidade; set => Definir(ref velocidade, value); }

        /// <summary>m, the length of the track.</summary>
        public double Distancia { get => distancia; set => Definir(ref distancia, value); }

        /// <summary>cm</summary>
        public float DistanciaMinima
        {
            get => distanciaMinima;
            set
            {
                if (Definir(ref distanciaMinima, value))
                {
                    OnPropertyChanged(nameof(PodeAlterarLegenda));
                }
            }
        }

        /// <summary>cm</summary>
        public float DistanciaMaxima
        {
            get => distanciaMaxima;
            set
            {
                if (Definir(ref distanciaMaxima, value))
                {
                    OnPropertyChanged(nameof(PodeAlterarLegenda));
                }
            }
        }

        /// <summary>The limits differ from the ones the map uses, and the minimum is below the maximum.</summary>
        public bool PodeAlterarLegenda =>
            (DistanciaMinima != minimaAplicada || DistanciaMaxima != maximaAplicada) && DistanciaMinima < DistanciaMaxima;

        public Color CorFundo { get => corFundo; set => Definir(ref corFundo, value); }
        public ICommand ZoomInCommand { get; }
        public ICommand ZoomOutCommand { get; }
        public ICommand CentralizarViewCommand { get; }
        public ICommand AlterarLegendaCommand { get; }
        public ICommand VoltarCommand { get; }

        public void Abrir(IdentidadeTrabalho parametro)
        {
            trilha = trabalhos.Obter(parametro)?.Trilha ?? new List<PontoTrilha>();
            Velocidade = trilha.Count == 0 ? 0 : trilha.Average(p => p.Velocidade);
            Distancia = trilha.Zip(trilha.Skip(1), (a, b) => Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y))).Sum();
            Desenhar();
        }

        private void AlterarLegenda()
        {
            if (!PodeAlterarLegenda)
            {
                return;
            }

            minimaAplicada = DistanciaMinima;
            maximaAplicada = DistanciaMaxima;
            Mapa?.AlterarLegenda(minimaAplicada, maximaAplicada);
            OnPropertyChanged(nameof(PodeAlterarLegenda));
        }

        private void Desenhar()
        {
            Mapa?.MostrarTrilha(trilha);
            Mapa?.AlterarLegenda(minimaAplicada, maximaAplicada);
        }
    }
}
