/*
 * Turns the positions the controller reports into guidance data. While a line is recorded, each
 * position is added to a buffer and the distance driven is summed. While a border is recorded,
 * each position adds a point shifted to the chosen side. Screen commands start, pause, finish or
 * cancel these recordings. Finishing a line copies the buffer into a numbered LinhaGuia that is
 * stored and made current; closing a border with enough points publishes it as Bordadura. Line and
 * border use separate buffers and flags, events tell the view about the result, and nothing is
 * recorded while no controller is connected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Maquina.Controlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador.VeiculoGuia
{
    /// <summary>
    /// Vehicle guidance state: AB lines, free curve, border, flags and view modes.
    /// The points come from the position the controller reports on each machine movement.
    /// </summary>
    public class ModeloAplicacaoControladorVeiculoGuia : Notificador
    {
        /// <summary>A border needs at least three points to enclose an area.</summary>
        private const int MinimoPontosBordadura = 3;

        private readonly ControladorVeiculo controladorVeiculo;
        /// <summary>
        /// Path of the line being recorded: the first element is point A and the last is the
        /// position the next distance step starts from.
        /// </summary>
        private readonly List<Posicao> pontosLinha = new();
        /// <summary>
        /// Points of the border being recorded, already shifted by PontoBordadura to the chosen
        /// side.
        /// </summary>
        private readonly List<Posicao> pontosBordadura = new();
        /// <summary>
        /// Counter that only grows, so every created line gets a new number and removing a line
        /// does not free its number.
        /// </summary>
        private int numeroLinhas;

        private TipoLinha tipoLinha;
        private bool gravandoLinha;
        private bool gravacaoPausada;
        private double distanciaCriacaoAb;
        private bool linhaAbCriada;
        private LinhaGuia? linhaAtual;
        private LinhaGuia? linhaGuardadaSelecionada;
        private bool showAllLines = true;
        private bool criandoBordadura;
        private bool bordaduraPausada;
        private bool bordaduraCriada;
        private bool isBordaduraVisible = true;
        private IReadOnlyList<Posicao> bordadura = Array.Empty<Posicao>();
        private BufferBordadura bufferBordadura;
        private bool exibirImagemBandeira = true;
        private bool perspectiveMode;
        private bool navigationMode;

        public ModeloAplicacaoControladorVeiculoGuia(ControladorVeiculo controladorVeiculo)
        {
            this.controladorVeiculo = controladorVeiculo;
            controladorVeiculo.PropertyChanged += (_, e) =>
            {
                // A position change first feeds the recordings and then re-raises Posicao for
                // bindings. A connection change re-raises Controlador, because that property turns
                // null or non-null with Conectado.
                if (e.PropertyName == nameof(ControladorVeiculo.Posicao))
                {
                    AoMoverMaquina(controladorVeiculo.Posicao);
                    OnPropertyChanged(nameof(Posicao));
                }
                else if (e.PropertyName == nameof(ControladorVeiculo.Conectado))
                {
                    OnPropertyChanged(nameof(Controlador));
                }
            };

            // Cancel drops both an unfinished line and an unfinished border. Stored lines and the
            // last closed border are kept.
            ComandoCancelar = new SynchronizedCommand(() =>
            {
                EncerrarGravacaoLinha();
                CancelarBordadura();
            });
            ComandoCancelarBordadura = new SynchronizedCommand(CancelarBordadura);
            ComandoFecharBordadura = new SynchronizedCommand(FecharBordadura);
            // One button serves the free curve: the first press starts recording at the current
            // position, and the second creates the line from the recorded path.
            ComandoGravarCurvaLivre = new SynchronizedCommand(() =>
            {
                if (GravandoLinha)
                {
                    CriarLinha();
                }
                else
                {
                    IniciarGravacaoLinha();
                }
            });
            ComandoIniciarBordadura = new SynchronizedCommand(IniciarBordadura);
            // The border menu takes the place of the line menus: the unfinished line is dropped.
            ComandoIniciarMenuBordadura = new SynchronizedCommand(EncerrarGravacaoLinha);
            ComandoMarcarBandeira = new SynchronizedCommand(() =>
            {
                // Flags are placed only while connected, at the reported position; the same
                // position can be added more than once.
                if (Controlador != null)
                {
                    Bandeiras.Add(Posicao);
                }
            });
            // Pressing A during a recording restarts it from the current position and discards the
            // path recorded so far.
            ComandoMarcarPontoA = new SynchronizedCommand(IniciarGravacaoLinha);
            // Point B without an earlier point A does nothing.
            ComandoMarcarPontoB = new SynchronizedCommand(() =>
            {
                if (GravandoLinha)
                {
                    CriarLinha();
                }
            });
            ComandoMostrarEsconderBordadura = new SynchronizedCommand(visivel => IsBordaduraVisible = visivel is true);
            // Pause applies to the border when one is being recorded, and otherwise to the line.
            // With both running, only the border is paused.
            ComandoPausarGravacao = new SynchronizedCommand(() =>
            {
                if (CriandoBordadura)
                {
                    BordaduraPausada = !BordaduraPausada;
                }
                else if (GravandoLinha)
                {
                    GravacaoPausada = !GravacaoPausada;
                    // On resuming, the line continues from where the machine is: the stretch driven while paused does not count.
                    if (!GravacaoPausada)
                    {
                        pontosLinha.Add(Posicao);
                    }
                }
            });
            // The stored instance itself becomes the guiding line, so removing that same line
            // later also clears LinhaAtual.
            ComandoPintarLinhaAbGuardadaSelecionada = new SynchronizedCommand(() =>
            {
                if (LinhaGuardadaSelecionada != null)
                {
                    LinhaAtual = LinhaGuardadaSelecionada;
                    LinhaAbCriada = true;
                }
            });
            ComandoRemoverLinhaGuardadaSelecionada = new SynchronizedCommand(RemoverLinhaGuardadaSelecionada);
            // Changing the type does not restart a recording in progress. The type at the moment
            // CriarLinha runs decides how the points are stored and named.
            ComandoTipoDeLinhaCurvaAb = new SynchronizedCommand(() => TipoLinha = TipoLinha.CurvaAb);
            ComandoTipoDeLinhaCurvaLivre = new SynchronizedCommand(() => TipoLinha = TipoLinha.CurvaLivre);
            ComandoTipoDeLinhaRetaAb = new SynchronizedCommand(() => TipoLinha = TipoLinha.RetaAb);
        }

        public event Action? ShowPopupBordaduraNaoCriada;
        public event Action? NotifyBordaduraCriada;
        public event Action? NotifyLinhaCriada;

        /// <summary>The vehicle controller; null while none is connected.</summary>
        public ControladorVeiculo? Controlador => controladorVeiculo.Conectado ? controladorVeiculo : null;

        /// <summary>The machine's position, as the controller reports it.</summary>
        public Posicao Posicao => controladorVeiculo.Posicao;

        public TipoLinha TipoLinha { get => tipoLinha; private set => Definir(ref tipoLinha, value); }

        /// <summary>True from point A (or the start of the free curve) until the line is created or dropped.</summary>
        public bool GravandoLinha { get => gravandoLinha; private set => Definir(ref gravandoLinha, value); }

        public bool GravacaoPausada { get => gravacaoPausada; private set => Definir(ref gravacaoPausada, value); }

        /// <summary>Meters travelled since point A, counted only while recording is not paused.</summary>
        public double DistanciaCriacaoAb { get => distanciaCriacaoAb; private set => Definir(ref distanciaCriacaoAb, value); }

        public bool LinhaAbCriada { get => linhaAbCriada; private set => Definir(ref linhaAbCriada, value); }

        /// <summary>The line guiding the machine now.</summary>
        public LinhaGuia? LinhaAtual { get => linhaAtual; private set => Definir(ref linhaAtual, value); }

        public ObservableCollection<LinhaGuia> LinhasGuardadas { get; } = new();

        public LinhaGuia? LinhaGuardadaSelecionada { get => linhaGuardadaSelecionada; set => Definir(ref linhaGuardadaSelecionada, value); }

        /// <summary>False while only the selected line should appear on the map.</summary>
        public bool ShowAllLines { get => showAllLines; set => Definir(ref showAllLines, value); }

        public bool CriandoBordadura { get => criandoBordadura; private set => Definir(ref criandoBordadura, value); }

        public bool BordaduraPausada { get => bordaduraPausada; private set => Definir(ref bordaduraPausada, value); }

        public bool BordaduraCriada { get => bordaduraCriada; private set => Definir(ref bordaduraCriada, value); }

        public bool IsBordaduraVisible { get => isBordaduraVisible; private set => Definir(ref isBordaduraVisible, value); }

        /// <summary>The points of the last closed border.</summary>
        public IReadOnlyList<Posicao> Bordadura { get => bordadura; private set => Definir(ref bordadura, value); }

        /// <summary>Side of the implement the border runs along.</summary>
        public BufferBordadura BufferBordadura { get => bufferBordadura; set => Definir(ref bufferBordadura, value); }

        public ObservableCollection<Posicao> Bandeiras { get; } = new();

        public bool ExibirImagemBandeira { get => exibirImagemBandeira; set => Definir(ref exibirImagemBandeira, value); }

        public bool PerspectiveMode { get => perspectiveMode; private set => Definir(ref perspectiveMode, value); }

        public bool NavigationMode { get => navigationMode; set => Definir(ref navigationMode, value); }

        /// <summary>
        /// PerspectiveMode has a private setter, so views switch it through this method.
        /// </summary>
        public void SetPerspectiveMode(bool ativo) => PerspectiveMode = ativo;

        public ICommand ComandoCancelar { get; }
        public ICommand ComandoCancelarBordadura { get; }
        public ICommand ComandoFecharBordadura { get; }
        public ICommand ComandoGravarCurvaLivre { get; }
        public ICommand ComandoIniciarBordadura { get; }
        public ICommand ComandoIniciarMenuBordadura { get; }
        public ICommand ComandoMarcarBandeira { get; }
        public ICommand ComandoMarcarPontoA { get; }
        public ICommand ComandoMarcarPontoB { get; }
        public ICommand ComandoMostrarEsconderBordadura { get; }
        public ICommand ComandoPausarGravacao { get; }
        public ICommand ComandoPintarLinhaAbGuardadaSelecionada { get; }
        public ICommand ComandoRemoverLinhaGuardadaSelecionada { get; }
        public ICommand ComandoTipoDeLinhaCurvaAb { get; }
        public ICommand ComandoTipoDeLinhaCurvaLivre { get; }
        public ICommand ComandoTipoDeLinhaRetaAb { get; }

        private void AoMoverMaquina(Posicao posicao)
        {
            if (Controlador == null)
            {
                return;
            }

            if (GravandoLinha && !GravacaoPausada)
            {
                // pontosLinha[^1] relies on IniciarGravacaoLinha having added point A before
                // GravandoLinha became true. While recording, the list is therefore never empty.
                DistanciaCriacaoAb += Distancia(pontosLinha[^1], posicao);
                pontosLinha.Add(posicao);
            }

            // Each reported position adds one border point, even when the machine has not moved,
            // because no distance limit applies here.
            if (CriandoBordadura && !BordaduraPausada)
            {
                pontosBordadura.Add(PontoBordadura(posicao));
            }
        }

        private void IniciarGravacaoLinha()
        {
            if (Controlador == null)
            {
                return;
            }

            // Order matters: point A is added before GravandoLinha turns true, so the first
            // movement already finds a previous point to measure from.
            pontosLinha.Clear();
            pontosLinha.Add(Posicao);
            DistanciaCriacaoAb = 0;
            GravacaoPausada = false;
            GravandoLinha = true;
        }

        /// <summary>
        /// Runs both when a recording is dropped and from CriarLinha after the points have been
        /// copied out.
        /// </summary>
        private void EncerrarGravacaoLinha()
        {
            pontosLinha.Clear();
            DistanciaCriacaoAb = 0;
            GravacaoPausada = false;
            GravandoLinha = false;
        }

        /// <summary>The AB straight line stores only points A and B; the curves store the whole path.</summary>
        private void CriarLinha()
        {
            // For RetaAb, point B is the current position, not the last recorded point. The curves
            // copy the whole buffer, so a curve finished while paused ends where the pause began.
            var pontos = TipoLinha == TipoLinha.RetaAb
                ? new List<Posicao> { pontosLinha[0], Posicao }
                : new List<Posicao>(pontosLinha);
            var nome = TipoLinha switch
            {
                TipoLinha.CurvaAb => "Curva AB",
                TipoLinha.RetaAb => "Reta AB",
                _ => StringsVeiculo.Livre,
            };
            // The counter is incremented before formatting, so the first line is "Reta AB 1" or
            // similar. The numbering is shared by all types, so a curve created next becomes
            // "Curva AB 2".
            var linha = new LinhaGuia($"{nome} {++numeroLinhas}", TipoLinha, pontos);
            // Recording state is reset before the line is stored and announced, so handlers of
            // NotifyLinhaCriada already see GravandoLinha false.
            EncerrarGravacaoLinha();

            LinhasGuardadas.Add(linha);
            LinhaAtual = linha;
            LinhaAbCriada = true;
            NotifyLinhaCriada?.Invoke();
        }

        private void RemoverLinhaGuardadaSelecionada()
        {
            var linha = LinhaGuardadaSelecionada;
            if (linha == null)
            {
                return;
            }

            // The selection is cleared so the removed line cannot be painted or removed again. The
            // current line is dropped only when it is the removed one.
            LinhasGuardadas.Remove(linha);
            LinhaGuardadaSelecionada = null;
            if (LinhaAtual == linha)
            {
                LinhaAtual = null;
                LinhaAbCriada = false;
            }
        }

        private void IniciarBordadura()
        {
            if (Controlador == null)
            {
                return;
            }

            // Starting again discards any border in progress. The last closed Bordadura stays
            // until another border is closed.
            pontosBordadura.Clear();
            pontosBordadura.Add(PontoBordadura(Posicao));
            BordaduraPausada = false;
            CriandoBordadura = true;
        }

        private void FecharBordadura()
        {
            if (!CriandoBordadura)
            {
                return;
            }

            // Too few points leaves the recording running so the machine can drive on and close
            // again. For example, a start followed by one movement gives 2 points, below the 3
            // needed.
            if (pontosBordadura.Count < MinimoPontosBordadura)
            {
                ShowPopupBordaduraNaoCriada?.Invoke();
                return;
            }

            // ToArray gives Bordadura its own copy, so clearing the buffer on the next line does
            // not empty it.
            Bordadura = pontosBordadura.ToArray();
            pontosBordadura.Clear();
            CriandoBordadura = false;
            BordaduraPausada = false;
            BordaduraCriada = true;
            // A newly closed border is shown even if the border had been hidden before.
            IsBordaduraVisible = true;
            NotifyBordaduraCriada?.Invoke();
        }

        /// <summary>
        /// Only the border in progress is dropped; Bordadura and BordaduraCriada keep the last
        /// closed border.
        /// </summary>
        private void CancelarBordadura()
        {
            pontosBordadura.Clear();
            BordaduraPausada = false;
            CriandoBordadura = false;
        }

        /// <summary>
        /// The border point lies at the implement's tip on the chosen side (half the width
        /// of all sections), or at the machine's center when symmetric.
        /// </summary>
        private Posicao PontoBordadura(Posicao posicao)
        {
            if (BufferBordadura == BufferBordadura.Simetrico)
            {
                return posicao;
            }

            var configuracao = controladorVeiculo.Configuracao;
            // Example: 4 sections of 3 m give a half width of 4 × 3 / 2 = 6 m.
            var metade = configuracao.LarguraSecao * configuracao.NumeroSecoes / 2.0;
            var lado = BufferBordadura == BufferBordadura.Direita ? 1 : -1;
            // Heading is taken in degrees and turned into radians. With Direita and half width 6:
            // at heading 0 the point moves 6 along +X with no change in Y; at heading 90 it moves
            // 6 along −Y with no change in X.
            var rumo = posicao.Heading * Math.PI / 180;
            return posicao with
            {
                X = posicao.X + lado * metade * Math.Cos(rumo),
                Y = posicao.Y - lado * metade * Math.Sin(rumo),
            };
        }

        /// <summary>
        /// Straight-line distance in the X–Y plane, ignoring heading; for example, from (0,0) to
        /// (3,4) it is 5.
        /// </summary>
        private static double Distancia(Posicao de, Posicao ate) => Math.Sqrt(Math.Pow(ate.X - de.X, 2) + Math.Pow(ate.Y - de.Y, 2));
    }
}
