/*
 * Builds and switches the right-hand button menu of a 3D guidance screen. The constructor creates
 * a fixed catalog of button descriptors once and indexes them by name. Each menu function then
 * clears the observable list the view displays, sets the grid columns and rows and the distance
 * display, and may run a command on the guidance controller. It then adds that mode's buttons in
 * display order, and "VoltarMenuPrincipal" rebuilds the six-button main menu. Controller events
 * are subscribed on load and removed on detach, and the three overlay flags together decide
 * whether implement sections are shown.
 */
using Avalonia;
using Avalonia.Interactivity;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System.ComponentModel;
using System.Windows.Input;
using System.Threading.Tasks;
using Avalonia.LogicalTree;
using Avalonia.Media;
using Avalonia.Threading;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.PopUp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;
using System;
using Solribex.Presentation.View;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components
{
    public partial class NavegacaoComBarraDireitaGuia3D : UserControl<ModeloApresentacaoBarraDireitaGuia3D, Void, Void>, INotifyPropertyChanged
    {
        /// <summary>
        /// Interval of closeMenuTimer, in seconds.
        /// </summary>
        private const int CloseMenusInSeconds = 5;
        /// <summary>
        /// Created in the constructor; its Tick handler is attached in OnLoaded, and is detached
        /// and the timer stopped in OnDetachedFromLogicalTree.
        /// </summary>
        private readonly DispatcherTimer closeMenuTimer;
        #region PropriedadesPrivadas

        /// <summary>
        /// Maps each descriptor's NomeBotao to its position in BotoesMenuDireita. It is filled once
        /// in the constructor, and looking up a name that was never added throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, int> menuDireitoIndexDictionary = new();

        private object navegacaoComBarraContent;
        /// <summary>
        /// Starts true because none of the three overlay flags that drive it is set at
        /// construction.
        /// </summary>
        private bool showSecoesImplemento = true;
        private bool exibirOcultarManobra;
        private bool exibirRealinharLinhas;
        private bool exibirManobra;
        private bool exibirRealinharBordadura;
        private bool showDistanceToLine;
        /// <summary>
        /// Defaults of 2 columns by 3 rows match the six buttons of the main menu built by
        /// FuncaoVoltarMenuPrincipal.
        /// </summary>
        private int colunasMenuDireito = 2;
        private int rowsMenuDireito = 3;
        private bool menuDireitaVisible;
        #endregion PropriedadesPrivadas

        #region PropriedadesPúblicas

        /// <summary>
        /// Full button catalog, filled once in the constructor and never reordered, so the indexes
        /// stored in menuDireitoIndexDictionary stay valid. Entries are shared objects, so setting
        /// IsEnabled on one affects it in every menu that shows it.
        /// </summary>
        public Collection<BotaoDireitaInfo3D> BotoesMenuDireita { get; } = new Collection<BotaoDireitaInfo3D>();
        /// <summary>
        /// Buttons currently displayed; every menu function clears and refills it, so the order of
        /// the Add calls is the display order.
        /// </summary>
        public ObservableCollection<BotaoDireitaInfo3D> BotoesShownMenuDireita { get; } = new ObservableCollection<BotaoDireitaInfo3D>();
        #endregion PropriedadesPúblicas

        #region Interfaces
        public event PropertyChangedEventHandler PropertyChanged;
        public ICommand FecharMenuRealinhar { get; }
        public ICommand FecharMenuManobra { get; }
        public ICommand FecharMenuBordadura { get; }
        public ICommand ZoomInCommand { get; }
        public ICommand ZoomOutCommand { get; }
        public ICommand ToggleNavigationCommand { get; }
        public ICommand TogglePerspectiveCommand { get; }
        #endregion Interfaces

        #region Events
        /// <summary>
        /// The equality check on object compares references, so assigning an equal boxed value type
        /// still counts as a change and raises PropertyChanged.
        /// </summary>
        public object NavegacaoComBarraContent
        {
            get => this.navegacaoComBarraContent;
            set
            {
                if (this.navegacaoComBarraContent == value)
                {
                    return;
                }

                this.navegacaoComBarraContent = value;
                this.OnPropertyChanged(nameof(NavegacaoComBarraContent));
            }
        }
        public bool ExibirRealinharLinhas
        {
            get => this.exibirRealinharLinhas;
            set
            {
                if (this.exibirRealinharLinhas == value)
                {
                    return;
                }

                this.exibirRealinharLinhas = value;
                this.OnPropertyChanged(nameof(ExibirRealinharLinhas));
                // Implement sections are shown only while none of the three overlays is on. For
                // example, setting ExibirRealinharLinhas to true makes this false, and setting it
                // back to false with the other two false makes it true again. The assignment goes
                // through the property, so PropertyChanged fires only on a real change.
                this.ShowSecoesImplemento = !(this.ExibirRealinharLinhas || this.ExibirManobra || this.ExibirRealinharBordadura);
            }
        }
        public bool ExibirManobra
        {
            get => this.exibirManobra;
            set
            {
                if (this.exibirManobra == value)
                {
                    return;
                }

                this.exibirManobra = value;
                this.OnPropertyChanged(nameof(ExibirManobra));
                // Same recomputation as in ExibirRealinharLinhas, so the rule holds whichever of
                // the three flags changes.
                this.ShowSecoesImplemento = !(this.ExibirRealinharLinhas || this.ExibirManobra || this.ExibirRealinharBordadura);
            }
        }
        public bool ExibirRealinharBordadura
        {
            get => this.exibirRealinharBordadura;
            set
            {
                if (this.exibirRealinharBordadura == value)
                {
                    return;
                }

                this.exibirRealinharBordadura = value;
                this.OnPropertyChanged(nameof(ExibirRealinharBordadura));
                // Same recomputation; this flag counts equally with the other two.
                this.ShowSecoesImplemento = !(this.ExibirRealinharLinhas || this.ExibirManobra || this.ExibirRealinharBordadura);
            }
        }

        /// <summary>
        /// Normally derived from the three overlay flags, but its public setter can override it
        /// until the next change of any of those flags recomputes it.
        /// </summary>
        public bool ShowSecoesImplemento
        {
            get => this.showSecoesImplemento;
            set
            {
                if (this.showSecoesImplemento == value)
                {
                    return;
                }

                this.showSecoesImplemento = value;
                this.OnPropertyChanged(nameof(ShowSecoesImplemento));
            }
        }

        public bool ShowDistanceToLine
        {
            get => this.showDistanceToLine;
            set
            {
                if (this.showDistanceToLine == value)
                {
                    return;
                }

                this.showDistanceToLine = value;
                this.OnPropertyChanged(nameof(ShowDistanceToLine));
            }
        }

        public bool MenuDireitaVisible
        {
            get => this.menuDireitaVisible;
            set
            {
                if (this.menuDireitaVisible == value)
                {
                    return;
                }

                this.menuDireitaVisible = value;
                this.OnPropertyChanged(nameof(MenuDireitaVisible));
            }
        }

        public int ColunasMenuDireito
        {
            get => this.colunasMenuDireito;
            set
            {
                if (this.colunasMenuDireito == value)
                {
                    return;
                }

                this.colunasMenuDireito = value;
                this.OnPropertyChanged(nameof(ColunasMenuDireito));
            }
        }
        public int RowsMenuDireito
        {
            get => this.rowsMenuDireito;
            set
            {
                if (this.rowsMenuDireito == value)
                {
                    return;
                }

                this.rowsMenuDireito = value;
                this.OnPropertyChanged(nameof(RowsMenuDireito));
            }
        }

        #endregion Events
        #region Construtor
        /// <summary>
        /// Fills the button catalog and its name index, creates the commands, shows the main menu,
        /// and creates the auto-close timer.
        /// </summary>
        public NavegacaoComBarraDireitaGuia3D()
        {
            this.InitializeComponent();

            //Menu Direita
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("CurvaAbMenu", FuncaoCurvaAbMenu, ButtonIconPaths.CurvaAb, "AB", "65, 85, 0, 0", 30, "0, 0, 20, 20", 71, 83));
            // Each descriptor pairs a unique name with the function run when it is pressed, plus
            // icon, label and layout values. Names must be unique because the index loop below
            // uses Dictionary.Add, which throws ArgumentException on a duplicate key.
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("RetaAbMenu", FuncaoRetaAbMenu, ButtonIconPaths.RetaAb, "AB", "65, 85, 0, 0", 30, "0, 0, 20, 20", 52, 72));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("CurvaLivreMenu", FuncaoCurvaLivreMenu, ButtonIconPaths.CurvaLivre, StringsVeiculo.Livre, "0, 85, 0, 0", 30, "0, 0, 0, 25", 78, 56));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("PopupGerenciarAb", FuncaoPopupGerenciarAb, ButtonIconPaths.GerenciarLinhas, "", "", 30, "", 57, 60));
            // The curve and straight-line point markers share FuncaoMarcarPontoA and
            // FuncaoMarcarPontoB but are separate descriptors, so each line mode displays its own
            // icon and layout.
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("MarcarPontoACurva", FuncaoMarcarPontoA, ButtonIconPaths.CurvaAb, "A", "", 60, "70, 70, 0, 0", 31, 35));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("MarcarPontoBCurva", FuncaoMarcarPontoB, ButtonIconPaths.CurvaAb, "B", "", 60, "70, 70, 0, 0", 31, 35));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("MarcarPontoAReta", FuncaoMarcarPontoA, ButtonIconPaths.RetaAb, "A", "", 60, "75, 75, 0, 0", 21, 27));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("MarcarPontoBReta", FuncaoMarcarPontoB, ButtonIconPaths.RetaAb, "B", "", 60, "75, 75, 0, 0", 21, 27));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("VoltarMenuPrincipal", FuncaoVoltarMenuPrincipal, ButtonIconPaths.VoltarIcon, "", "", 30, "", 60, 60));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("GravarCurvaLivre", FuncaoGravarCurvaLivre, ButtonIconPaths.PlayIcon, "", "", 30, "", 42, 36));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("FinalizarCurvaLivre", FuncaoTerminarGravarCurvaLivre, ButtonIconPaths.StopIcon, "", "", 30, "", 36, 36));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("PausarCurvaLivre", FuncaoPausarCurvaLivre, ButtonIconPaths.PauseIcon, "", "", 30, "", 36, 36));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("PausadaCurvaLivre", FuncaoPausadaCurvaLivre, ButtonIconPaths.PlayIcon, "", "", 30, "", 42, 36));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("BordaduraMenu", FuncaoBordaduraMenu, ButtonIconPaths.BordaduraMenu, "", "", 30, "", 88, 88));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("CriarBordadura", FuncaoCriarBordadura, ButtonIconPaths.PlayIcon, "", "", 30, "", 42, 36));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("FinalizarBordadura", FuncaoFinalizarBordadura, ButtonIconPaths.StopIcon, "", "", 30, "", 36, 36));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("PausarBordadura", FuncaoPausarBordadura, ButtonIconPaths.PauseIcon, "", "", 30, "", 36, 36, true, false));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("PausadaBordadura", FuncaoPausadaBordadura, ButtonIconPaths.PlayIcon, "", "", 30, "", 42, 36, true, false));
            // OcultarBordadura and MostrarBordadura are alternatives for the same slot;
            // FuncaoBordaduraMenu picks one from IsBordaduraVisible.
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("OcultarBordadura", FuncaoOcultarBordadura, ButtonIconPaths.OcultarIcon, "", "", 30, "", 60, 47, true, false));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("MostrarBordadura", FuncaoMostrarBordadura, ButtonIconPaths.MostrarIcon, "", "", 30, "", 54, 42, true, false));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("BandeiraMenu", FuncaoBandeiraMenu, ButtonIconPaths.BandeiraMenu, "", "", 30, "", 60, 60));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("MarcarBandeira", FuncaoMarcarBandeira, ButtonIconPaths.CriarBandeira, "", "", 30, "", 42, 42));
            // MostrarBandeira and OcultarBandeira both run FuncaoOcultarMostrarBandeira, which
            // toggles the flag and swaps one entry for the other in place.
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("MostrarBandeira", FuncaoOcultarMostrarBandeira, ButtonIconPaths.MostrarIcon, "", "", 30, "", 54, 42, true, false));
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("OcultarBandeira", FuncaoOcultarMostrarBandeira, ButtonIconPaths.OcultarIcon, "", "", 30, "", 60, 47, true, false));
            // Placeholder entry whose action does nothing; FuncaoCurvaLivreMenu puts it in the
            // middle slot between the record and back buttons.
            this.BotoesMenuDireita.Add(new BotaoDireitaInfo3D("None", () => Task.CompletedTask, "", "", "", 30, "", 50, 50, false));

            // Built after every entry is added, so each name maps to its final position; the first
            // entry maps to 0 and "None" to the last index.
            for (var i = 0; i < this.BotoesMenuDireita.Count; i++)
            {
                this.menuDireitoIndexDictionary.Add(this.BotoesMenuDireita[i].NomeBotao, i);
            }

            // FecharMenuBordadura is bound to FuncaoFecharRealinharBordadura, and each close and
            // zoom command wraps its own function in a SynchronizedCommand.
            this.FecharMenuBordadura = new SynchronizedCommand(this.FuncaoFecharRealinharBordadura);
            this.FecharMenuManobra = new SynchronizedCommand(this.FuncaoFecharMenuManobra);
            this.FecharMenuRealinhar = new SynchronizedCommand(this.FuncaoFecharMenuRealinhar);
            this.ZoomInCommand = new SynchronizedCommand(this.FuncaoZoomIn);
            this.ZoomOutCommand = new SynchronizedCommand(this.FuncaoZoomOut);
            this.ToggleNavigationCommand = new SynchronizedCommand(this.FuncaoToggleNavigation);
            this.TogglePerspectiveCommand = new SynchronizedCommand(this.FuncaoTogglePerspective);

            // Shows the main menu at construction. The returned Task is not awaited, so the
            // constructor continues while any confirmation dialog in that method is still pending.
            this.FuncaoVoltarMenuPrincipal();

            // The timer is only configured here and ticks only after it is started.
            this.closeMenuTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(CloseMenusInSeconds)
            };
        }
        #endregion Construtor

        /// <summary>
        /// CallerMemberName fills the name when it is omitted; the setters above pass nameof
        /// explicitly, so the raised name does not depend on the caller.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "") =>
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// ModeloApresentacao and its guidance controller must be available by load time, because
        /// the handlers are attached through them here.
        /// </summary>
        protected override void OnLoaded(RoutedEventArgs e)
        {
            base.OnLoaded(e);
            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ShowPopupBordaduraNaoCriada += OnShowPopupBordaduraNaoCriada;
            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.NotifyBordaduraCriada += OnNotifyBordaduraCriada;
            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.NotifyLinhaCriada += OnNotifyLinhaCriada;

            this.closeMenuTimer.Tick += this.OnCloseMenuTimerTick;

            // Sets the named MenuDireita control directly; this does not go through the
            // MenuDireitaVisible property, so that property and its event are left unchanged.
            this.MenuDireita.IsVisible = false;
        }

        /// <summary>
        /// Mirrors OnLoaded: removes the handlers from the controller's events so the controller no
        /// longer calls into this control, and stops the timer so it does not tick after detach.
        /// </summary>
        protected override void OnDetachedFromLogicalTree(LogicalTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromLogicalTree(e);
            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ShowPopupBordaduraNaoCriada -= OnShowPopupBordaduraNaoCriada;
            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.NotifyBordaduraCriada -= OnNotifyBordaduraCriada;
            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.NotifyLinhaCriada -= OnNotifyLinhaCriada;

            this.closeMenuTimer.Tick -= this.OnCloseMenuTimerTick;
            this.closeMenuTimer.Stop();
        }

        #region Métodos Assíncronos
        /// <summary>
        /// Returns to the main menu. While a border is being created it first asks for
        /// confirmation, keeping BorderTravar visible until the dialog returns. Answering "No"
        /// leaves the current menu untouched. Otherwise it runs ComandoCancelar, restores the 2x3
        /// grid, hides the line distance and shows the six main buttons.
        /// </summary>
        private async Task FuncaoVoltarMenuPrincipal()
        {
            if (this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.CriandoBordadura)
            {
                this.BorderTravar.IsVisible = true;
                var result = await DialogHost.Show(DialogType.YesNo,
                    new PopupConfigParams()
                    {
                        TitleText = StringsVeiculo.CancelarBordadura,
                        ContentTextForeground = Brushes.White,
                        TitleTextForeground = Brushes.White,
                        ContentText = StringsVeiculo.DesejaCancelarCriacaoBordadura,
                        BorderWidth = 500,
                        BorderHeight = 250,
                        BorderCornerRadius = new CornerRadius(15),
                        TitleTextFontSize = 25,
                        ContentTextFontSize = 22,
                        ButtonHeight = 50,
                        ButtonWidth = 130,
                        ButtonTextFontSize = 22,
                        YesButtonText = StringsVeiculo.Sim,
                        NoButtonText = StringsVeiculo.Nao
                    },
                    "PopupConfirmacao").WithSync();
                this.BorderTravar.IsVisible = false;
                // A null result makes the null-conditional yield null, which is not equal to "No",
                // so a dismissed dialog proceeds to cancel just like "Yes".
                if (result?.ToString() == "No")
                {
                    return;
                }
            }

            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoCancelar.Execute(null);
            this.ColunasMenuDireito = 2;
            this.RowsMenuDireito = 3;
            this.ShowDistanceToLine = false;

            // The six entries fill the 2x3 grid in this order: the three line-mode menus, then
            // border, flag and line management.
            this.BotoesShownMenuDireita.Clear();
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["CurvaAbMenu"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["RetaAbMenu"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["CurvaLivreMenu"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["BordaduraMenu"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["BandeiraMenu"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["PopupGerenciarAb"]]);
        }

        /// <summary>
        /// Handles the controller's border-not-created event. It switches the list to the border
        /// controls (finish, pause, hide, back) without changing the grid size, then shows an error
        /// dialog with a single Continue button. The dialog's result is not awaited, so the method
        /// returns as soon as it is shown.
        /// </summary>
        private void OnShowPopupBordaduraNaoCriada()
        {
            this.BotoesShownMenuDireita.Clear();
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["FinalizarBordadura"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["PausarBordadura"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["OcultarBordadura"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["VoltarMenuPrincipal"]]);

            DialogHost.Show(DialogType.Continue,
                new PopupConfigParams()
                {
                    TitleText = StringsVeiculo.Erro,
                    ContentTextForeground = Brushes.White,
                    TitleTextForeground = Brushes.White,
                    ContentText = StringsVeiculo.NaoFoiPossivelCriarBordadura,
                    BorderWidth = 500,
                    BorderHeight = 250,
                    BorderCornerRadius = new CornerRadius(15),
                    TitleTextFontSize = 25,
                    ContentTextFontSize = 22,
                    ButtonHeight = 50,
                    ButtonWidth = 130,
                    ButtonTextFontSize = 22
                },
                "PopupConfirmacao").WithSync();
        }

        /// <summary>
        /// Free-curve mode: tells the controller the line type, switches to a one-column, four-row
        /// layout with the distance to the line shown, and displays record, the blank "None" slot,
        /// and back.
        /// </summary>
        private Task FuncaoCurvaLivreMenu()
        {
            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoTipoDeLinhaCurvaLivre.Execute(null);
            this.ColunasMenuDireito = 1;
            this.RowsMenuDireito = 4;
            this.ShowDistanceToLine = true;
            this.BotoesShownMenuDireita.Clear();
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["GravarCurvaLivre"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["None"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["VoltarMenuPrincipal"]]);

            return Task.CompletedTask;
        }

        /// <summary>
        /// AB curve mode: sets the line type on the controller first, then uses the same 1x4 layout
        /// as the other line modes with mark A, mark B and back.
        /// </summary>
        private Task FuncaoCurvaAbMenu()
        {
            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoTipoDeLinhaCurvaAb.Execute(null);

            this.ColunasMenuDireito = 1;
            this.RowsMenuDireito = 4;
            this.ShowDistanceToLine = true;

            this.BotoesShownMenuDireita.Clear();
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["MarcarPontoACurva"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["MarcarPontoBCurva"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["VoltarMenuPrincipal"]]);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Straight AB mode; it differs from FuncaoCurvaAbMenu only in the command run and in using
        /// the "Reta" marker entries.
        /// </summary>
        private Task FuncaoRetaAbMenu()
        {
            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoTipoDeLinhaRetaAb.Execute(null);

            this.ColunasMenuDireito = 1;
            this.RowsMenuDireito = 4;
            this.ShowDistanceToLine = true;
            this.BotoesShownMenuDireita.Clear();
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["MarcarPontoAReta"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["MarcarPontoBReta"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["VoltarMenuPrincipal"]]);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Border menu. It disables both pause states, and enables hide and show only when
        /// BordaduraCriada is true. It then runs ComandoIniciarMenuBordadura and builds the list as
        /// create, pause, hide-or-show, back. The enabled states are written to the shared
        /// descriptors, so they persist when the same entries appear in other menus.
        /// </summary>
        private Task FuncaoBordaduraMenu()
        {
            this.ColunasMenuDireito = 1;
            this.RowsMenuDireito = 4;

            this.BotoesShownMenuDireita.Clear();
            // Both pause states are disabled here, whatever their previous state, each time this
            // menu opens.
            this.BotoesMenuDireita[this.menuDireitoIndexDictionary["PausarBordadura"]].IsEnabled = false;
            this.BotoesMenuDireita[this.menuDireitoIndexDictionary["PausadaBordadura"]].IsEnabled = false;
            this.BotoesMenuDireita[this.menuDireitoIndexDictionary["OcultarBordadura"]].IsEnabled = this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BordaduraCriada;
            this.BotoesMenuDireita[this.menuDireitoIndexDictionary["MostrarBordadura"]].IsEnabled = this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BordaduraCriada;

            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoIniciarMenuBordadura.Execute(null);

            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["CriarBordadura"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["PausarBordadura"]]);
            // IsBordaduraVisible is read after ComandoIniciarMenuBordadura has run, so the choice
            // reflects any change that command made. When it is true, the hide entry is offered;
            // when false, the show entry.
            this.BotoesShownMenuDireita.Add(this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.IsBordaduraVisible
                ? this.BotoesMenuDireita[this.menuDireitoIndexDictionary["OcultarBordadura"]]
                : this.BotoesMenuDireita[this.menuDireitoIndexDictionary["MostrarBordadura"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["VoltarMenuPrincipal"]]);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Flags menu: mark flag, show or hide the flags (according to
        /// ExibirImagemBandeira) and back.
        /// </summary>
        private Task FuncaoBandeiraMenu()
        {
            this.ColunasMenuDireito = 1;
            this.RowsMenuDireito = 4;

            this.BotoesShownMenuDireita.Clear();
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["MarcarBandeira"]]);
            // When ExibirImagemBandeira is true the hide entry fills the second slot, otherwise
            // the show entry; FuncaoOcultarMostrarBandeira later swaps this slot in place.
            this.BotoesShownMenuDireita.Add(this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira
                ? this.BotoesMenuDireita[this.menuDireitoIndexDictionary["OcultarBandeira"]]
                : this.BotoesMenuDireita[this.menuDireitoIndexDictionary["MostrarBandeira"]]);
            this.BotoesShownMenuDireita.Add(this.BotoesMenuDireita[this.menuDireitoIndexDictionary["VoltarMenuPrincipal"]]);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Inverts ExibirImagemBandeira on the controller, then replaces the displayed toggle with
        /// its opposite at the same position. For example, if the flag is true and the list shows
        /// OcultarBandeira at index 1, the flag becomes false and index 1 becomes MostrarBandeira.
        /// </summary>
        private Task FuncaoOcultarMostrarBandeira()
        {
            this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira = !this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira;
            string oldBotaoNome, newBotaoNome;
            if (!this.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira)
            {
                oldBotaoNome = "OcultarBandeira";
                newBotaoNome = "MostrarBandeira";
            }
            else
            {
                oldBotaoNome = "MostrarBandeira";
                newBotaoNome = "OcultarBandeira";
            }

            // IndexOf uses the shared descriptor instance; if the old entry is not currently
            // displayed it returns -1 and only the flag changes.
            var index = this.BotoesShownMenuDireita.IndexOf(this.BotoesMenuDireita[this.menuDireitoIndexDictionary[oldBotaoNome]]);
            if (index >= 0)
            {
                // Assigning through the ObservableCollection indexer raises a Replace
                // notification, so the view updates that one slot without a full rebuild.
                this.BotoesShownMenuDireita[index] = this.BotoesMenuDireita[this.menuDireitoIndexDictionary[newBotaoNome]];
            }

            return Task.CompletedTask;
        }
        #endregion Métodos Assíncronos
    }
}
