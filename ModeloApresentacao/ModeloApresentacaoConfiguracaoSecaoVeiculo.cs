/*
 * Loads the section layout from the vehicle configuration in Abrir: the front and side offsets,
 * one ConfiguracaoSecao per section, and the common section width. The width is the only value
 * saved; each change pushes it to every section through ModeloSecao.DefinirLarguraSecao, which
 * also recomputes the total, and sets PodeSalvar to whether a width is present. Salvar writes the
 * width through Gravar and reports the outcome with pop-ups, while the offsets are only shown.
 */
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
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo
{
    /// <summary>
    /// Section width, read from the controller and saved to it, with the total width and the offsets.
    /// </summary>
    public class ModeloApresentacaoConfiguracaoSecaoVeiculo : Notificador, IModeloTela<IdentidadeTipoControlador[]>
    {
        private readonly ModeloAplicacaoConfiguracaoVeiculo configuracao;
        /// <summary>
        /// Kept in a field because ShowPopUpSalvar hands this command back to the screen instead of
        /// the one it receives.
        /// </summary>
        private readonly ICommand salvar;
        /// <summary>
        /// Set by the screen; Salvar runs it only after an accepted write and skips it while null.
        /// </summary>
        private ICommand? abrirPopUpSalvar;
        private float? larguraMinimaSecaoRoboM;
        private bool podeSalvar;

        public ModeloApresentacaoConfiguracaoSecaoVeiculo(IServicoNavegacao navegacao, ModeloAplicacaoConfiguracaoVeiculo configuracao)
        {
            this.configuracao = configuracao;
            salvar = new SynchronizedCommand(Salvar);
            EvCancelar = new SynchronizedCommand(navegacao.Voltar);
            OnCoordenadasVerticais = new SynchronizedCommand(() => navegacao.NavegarPorNome("DeslocamentoVertical"));
            OnCoordenadasHorizontais = new SynchronizedCommand(() => navegacao.NavegarPorNome(ModeloApresentacaoTelaSelecaoConfiguracaoVeiculoGps.TelaDeslocamentoHorizontal));
        }

        public ModeloSecao Model { get; } = new();

        /// <summary>The width of each section; when empty, there is nothing to save.</summary>
        public float? LarguraMinimaSecaoRoboM
        {
            get => larguraMinimaSecaoRoboM;
            set
            {
                if (Definir(ref larguraMinimaSecaoRoboM, value))
                {
                    Model.DefinirLarguraSecao(value);
                    // Clearing the width disables saving, matching Salvar's early return when the
                    // width is empty.
                    PodeSalvar = value.HasValue;
                }
            }
        }

        public bool PodeSalvar { get => podeSalvar; set => Definir(ref podeSalvar, value); }

        /// <summary>
        /// The screen hands in here the command that opens the success pop-up; the Salvar button gets back
        /// the command that saves the width and then opens that pop-up.
        /// </summary>
        public ICommand? ShowPopUpSalvar
        {
            get => salvar;
            // The setter never replaces what the getter returns: reading ShowPopUpSalvar yields
            // the save command whatever was set.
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
            // Cleared before refilling so opening the screen again does not duplicate sections; a
            // NumeroSecoes of zero or less leaves the list empty.
            Model.Secoes.Clear();
            for (var i = 0; i < atual.NumeroSecoes; i++)
            {
                Model.Secoes.Add(new ConfiguracaoSecao { Indice = i });
            }

            LarguraMinimaSecaoRoboM = atual.LarguraSecao;
            // Needed because when the loaded width equals the current one, Definir reports no
            // change and the setter skips DefinirLarguraSecao, so the newly created sections would
            // keep their initial width.
            Model.DefinirLarguraSecao(LarguraMinimaSecaoRoboM);
            // The setter may have turned PodeSalvar on while loading, so it is cleared to show
            // nothing unsaved.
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
                // On refusal the error pop-up shows a fixed title and message, and PodeSalvar
                // stays true so the save can be repeated.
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

            /// <summary>The implement's sections, all with the same width.</summary>
            public ObservableCollection<ConfiguracaoSecao> Secoes { get; } = new();

            /// <summary>The sum of the section widths; empty when the width is empty.</summary>
            public float? LarguraTotalAplicacaoRoboM { get => larguraTotalAplicacaoRoboM; private set => Definir(ref larguraTotalAplicacaoRoboM, value); }
            public float DeslocamentoFrontalM { get => deslocamentoFrontalM; set => Definir(ref deslocamentoFrontalM, value); }
            public float DeslocamentoLateralM { get => deslocamentoLateralM; set => Definir(ref deslocamentoLateralM, value); }

            public void DefinirLarguraSecao(float? larguraM)
            {
                foreach (var secao in Secoes)
                {
                    // An empty width is shown as 0 on each section.
                    secao.LarguraM = larguraM ?? 0;
                }

                // Example: three sections and a width of 2.5 give a total of 7.5; an empty width
                // gives an empty total rather than 0, though each section shows 0.
                LarguraTotalAplicacaoRoboM = larguraM.HasValue ? Secoes.Sum(s => s.LarguraM) : null;
            }
        }
    }
}
