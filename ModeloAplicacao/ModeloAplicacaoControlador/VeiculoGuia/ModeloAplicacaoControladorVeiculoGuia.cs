using System;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Maquina.Controlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador.VeiculoGuia
{
    /// <summary>
    /// Estado da orientação do veículo: linhas AB, curva livre, bordadura, bandeiras e modos de vista.
    /// </summary>
    public class ModeloAplicacaoControladorVeiculoGuia : Notificador
    {
        private readonly ControladorVeiculo controladorVeiculo;

        public ModeloAplicacaoControladorVeiculoGuia(ControladorVeiculo controladorVeiculo)
        {
            this.controladorVeiculo = controladorVeiculo;
            controladorVeiculo.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(ControladorVeiculo.Posicao))
                {
                    OnPropertyChanged(nameof(Posicao));
                }
            };

            ComandoCancelar = new SynchronizedCommand(() => { });
            ComandoCancelarBordadura = new SynchronizedCommand(() => { });
            ComandoFecharBordadura = new SynchronizedCommand(() => { });
            ComandoGravarCurvaLivre = new SynchronizedCommand(() => { });
            ComandoIniciarBordadura = new SynchronizedCommand(() => { });
            ComandoIniciarMenuBordadura = new SynchronizedCommand(() => { });
            ComandoMarcarBandeira = new SynchronizedCommand(() => { });
            ComandoMarcarPontoA = new SynchronizedCommand(() => { });
            ComandoMarcarPontoB = new SynchronizedCommand(() => { });
            ComandoMostrarEsconderBordadura = new SynchronizedCommand(() => { });
            ComandoPausarGravacao = new SynchronizedCommand(() => { });
            ComandoPintarLinhaAbGuardadaSelecionada = new SynchronizedCommand(() => { });
            ComandoRemoverLinhaGuardadaSelecionada = new SynchronizedCommand(() => { });
            ComandoTipoDeLinhaCurvaAb = new SynchronizedCommand(() => { });
            ComandoTipoDeLinhaCurvaLivre = new SynchronizedCommand(() => { });
            ComandoTipoDeLinhaRetaAb = new SynchronizedCommand(() => { });
        }

        public event Action? ShowPopupBordaduraNaoCriada;
        public event Action? NotifyBordaduraCriada;
        public event Action? NotifyLinhaCriada;

        /// <summary>O controlador do veículo; nulo enquanto nenhum está conectado.</summary>
        public ControladorVeiculo? Controlador => controladorVeiculo.Conectado ? controladorVeiculo : null;

        /// <summary>A posição da máquina, tal como o controlador a informa.</summary>
        public Posicao Posicao => controladorVeiculo.Posicao;

        public bool BordaduraCriada { get; set; }
        public bool CriandoBordadura { get; set; }
        public bool BordaduraPausada { get; set; }
        public bool IsBordaduraVisible { get; set; } = true;
        public BufferBordadura BufferBordadura { get; set; }
        public bool LinhaAbCriada { get; set; }
        public double DistanciaCriacaoAb { get; set; }
        public bool ExibirImagemBandeira { get; set; } = true;
        public bool ShowAllLines { get; set; } = true;
        public bool PerspectiveMode { get; private set; }
        public bool NavigationMode { get; set; }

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
    }
}
