using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo
{
    /// <summary>
    /// Largura das seções, lida do controlador e gravada nele, com a largura total e os deslocamentos.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoSecaoVeiculo : Notificador, IModeloTela<IdentidadeTipoControlador[]>
    {
        private readonly ModeloAplicacaoConfiguracaoVeiculo configuracao;
        private readonly ICommand salvar;
        private ICommand? abrirPopUpSalvar;
        private float? larguraMinimaSecaoRoboM;
        private bool podeSalvar;

        public ModeloApresentacaoConfiguracaoSecaoVeiculo(IServicoNavegacao navegacao, ModeloAplicacaoConfiguracaoVeiculo configuracao)
        {
            this.configuracao = configuracao;
            salvar = new SynchronizedCommand(Salvar);
            EvCancelar = new SynchronizedCommand(navegacao.Voltar);
            OnCoordenadasVerticais = new SynchronizedCommand(() => navegacao.NavegarPorNome("DeslocamentoVertical"));
            OnCoordenadasHorizontais = new SynchronizedCommand(() => navegacao.NavegarPorNome("DeslocamentoHorizontal"));
        }

        public ModeloSecao Model { get; } = new();

        /// <summary>A largura de cada seção; vazia, não há o que salvar.</summary>
        public float? LarguraMinimaSecaoRoboM
        {
            get => larguraMinimaSecaoRoboM;
            set
            {
                if (Definir(ref larguraMinimaSecaoRoboM, value))
                {
                    Model.DefinirLarguraSecao(value);
                    PodeSalvar = value.HasValue;
                }
            }
        }

        public bool PodeSalvar { get => podeSalvar; set => Definir(ref podeSalvar, value); }

        /// <summary>
        /// A tela entrega aqui o comando que abre o pop-up de sucesso; o botão Salvar recebe de volta
        /// o comando que grava a largura e então abre esse pop-up.
        /// </summary>
        public ICommand? ShowPopUpSalvar
        {
            get => salvar;
            set => abrirPopUpSalvar = value;
        }

        public ICommand EvCancelar { get; }
        public ICommand OnCoordenadasVerticais { get; }
        public ICommand OnCoordenadasHorizontais { get; }

        public void Abrir(IdentidadeTipoControlador[] parametro)
        {
            var atual = configuracao.Configuracao;
            Model.DeslocamentoFrontalM = atual.DeslocamentoFrontal;
            Model.DeslocamentoLateralM = atual.DeslocamentoLateral;
            Model.Secoes.Clear();
            for (var i = 0; i < atual.NumeroSecoes; i++)
            {
                Model.Secoes.Add(new ConfiguracaoSecao { Indice = i });
            }

            LarguraMinimaSecaoRoboM = atual.LarguraSecao;
            Model.DefinirLarguraSecao(LarguraMinimaSecaoRoboM);
            PodeSalvar = false;
        }

        private async Task Salvar()
        {
            if (LarguraMinimaSecaoRoboM is not { } largura)
            {
                return;
            }

            if (await configuracao.Gravar(c => c.LarguraSecao = largura))
            {
                PodeSalvar = false;
                abrirPopUpSalvar?.Execute(null);
            }
            else
            {
                await DialogHost.Show(
                    DialogType.Ok,
                    new PopupConfigParams { TitleText = StringsVeiculo.ErroInesperado, ContentText = StringsVeiculo.AsConfigNaoForamSalvas },
                    "popupMensagem");
            }
        }

        public class ModeloSecao : Notificador
        {
            private float? larguraTotalAplicacaoRoboM;
            private float deslocamentoFrontalM;
            private float deslocamentoLateralM;

            /// <summary>As seções do implemento, todas com a mesma largura.</summary>
            public ObservableCollection<ConfiguracaoSecao> Secoes { get; } = new();

            /// <summary>A soma das larguras das seções; vazia quando a largura está.</summary>
            public float? LarguraTotalAplicacaoRoboM { get => larguraTotalAplicacaoRoboM; private set => Definir(ref larguraTotalAplicacaoRoboM, value); }
            public float DeslocamentoFrontalM { get => deslocamentoFrontalM; set => Definir(ref deslocamentoFrontalM, value); }
            public float DeslocamentoLateralM { get => deslocamentoLateralM; set => Definir(ref deslocamentoLateralM, value); }

            public void DefinirLarguraSecao(float? larguraM)
            {
                foreach (var secao in Secoes)
                {
                    secao.LarguraM = larguraM ?? 0;
                }

                LarguraTotalAplicacaoRoboM = larguraM.HasValue ? Secoes.Sum(s => s.LarguraM) : null;
            }
        }
    }
}
