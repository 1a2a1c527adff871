/*
 * Handles the actions of the right-side menu on a 3D guidance screen. Each action runs a command
 * on ModeloAplicacaoControladorVeiculoGuia and then edits BotoesShownMenuDireita. That edit uses
 * buttons from BotoesMenuDireita, found through menuDireitoIndexDictionary by string key. Toggle
 * pairs such as flag, border visibility and border pause are swapped at the same index, so the
 * visible order stays the same. The realign-lines, realign-border and maneuver submenus shut each
 * other and are closed by closeMenuTimer. YesNo confirmations show BorderTravar while
 * DialogHost.Show is awaited and go on only on a "Yes" result.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Framework.Infraestrutura;
using Solribex.Framework.Infraestrutura.ServiceLocatorUtil;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador.VeiculoGuia;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components;

public partial class NavegacaoComBarraDireitaGuia3D : UserControl<ModeloApresentacaoBarraDireitaGuia3D, Void, Void>, INotifyPropertyChanged
{
    #region Actions

    /// <summary>
    /// Shows the flag image, runs the flag-marking command and swaps the flag button shown in the
    /// menu.
    /// </summary>
    private Task FuncaoMarcarBandeira()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira = true;
        // ExibirImagemBandeira was just set to true, so as long as it reads back true, this picks
        // "MostrarBandeira" to remove and the next expression picks "OcultarBandeira" to add.
        var buttonKeyToRemove = ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira
            ? "MostrarBandeira"
            : "OcultarBandeira";
        
        var buttonKeyToAdd = ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ExibirImagemBandeira
            ? "OcultarBandeira"
            : "MostrarBandeira";
        
        // IndexOf returns -1 when the button to remove is not in the visible list; then nothing is
        // swapped, but the command below still runs.
        var indexOfButtonToRemove = BotoesShownMenuDireita.IndexOf(BotoesMenuDireita[menuDireitoIndexDictionary[buttonKeyToRemove]]);
        if (indexOfButtonToRemove >= 0)
        {
            // Replacing at the same index, rather than removing and adding, keeps the button in
            // the same slot of the menu.
            BotoesShownMenuDireita[indexOfButtonToRemove] = BotoesMenuDireita[menuDireitoIndexDictionary[buttonKeyToAdd]];
        }
        
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoMarcarBandeira.Execute(null);
        // Both flag buttons are enabled after every call, whichever one is visible.
        BotoesMenuDireita[menuDireitoIndexDictionary["OcultarBandeira"]].IsEnabled = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["MostrarBandeira"]].IsEnabled = true;

        return Task.CompletedTask;
    }

    /// <summary>
    /// Swaps "MostrarBordadura" for "OcultarBordadura" and tells the model to show the border. Both
    /// happen only if the show button is currently visible, so a call while it is hidden does
    /// nothing.
    /// </summary>
    private Task FuncaoMostrarBordadura()
    {
        var indexOfMostrarButton = BotoesShownMenuDireita.IndexOf(BotoesMenuDireita[menuDireitoIndexDictionary["MostrarBordadura"]]);
        if (indexOfMostrarButton >= 0)
        {
            BotoesShownMenuDireita[indexOfMostrarButton] = BotoesMenuDireita[menuDireitoIndexDictionary["OcultarBordadura"]];
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoMostrarEsconderBordadura.Execute(true);
        }

        return Task.CompletedTask;
    }
    /// <summary>
    /// Mirror of FuncaoMostrarBordadura: swaps the hide button back to the show button and passes
    /// false to the same command.
    /// </summary>
    private Task FuncaoOcultarBordadura()
    {
        var indexOfOcultarButton = BotoesShownMenuDireita.IndexOf(BotoesMenuDireita[menuDireitoIndexDictionary["OcultarBordadura"]]);
        if (indexOfOcultarButton >= 0)
        {
            BotoesShownMenuDireita[indexOfOcultarButton] = BotoesMenuDireita[menuDireitoIndexDictionary["MostrarBordadura"]];
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoMostrarEsconderBordadura.Execute(false);
        }
        
        return Task.CompletedTask;
    }

    /// <summary>
    /// Toggles the realign-lines submenu. Opening it closes the border-realign and maneuver
    /// submenus and starts the auto-close countdown; a second tap closes it.
    /// </summary>
    private Task FuncaoRealinharMenu()
    {
        if (!ExibirRealinharLinhas)
        {
            ExibirRealinharLinhas = true;
            
            ExibirRealinharBordadura = false;
            ExibirManobra = false;
            // The backing field is reset along with ExibirManobra because FuncaoManobraMenu
            // decides open or close from this field; leaving it true would make the next maneuver
            // tap close instead of open.
            exibirOcultarManobra = false;
            RestartCloseTimer();

        }
        else
        {
            FuncaoFecharMenuRealinhar();
        }
      
        return Task.CompletedTask;
    }

    /// <summary>
    /// Stopping the timer keeps a pending tick from firing after the submenu has already been
    /// closed by hand.
    /// </summary>
    private void FuncaoFecharMenuRealinhar()
    {
        ExibirRealinharLinhas = false;
        closeMenuTimer.Stop();
    }

    /// <summary>
    /// Unlike the other two submenu actions this one does not toggle: every call opens the
    /// border-realign submenu and restarts the countdown.
    /// </summary>
    private Task FuncaoRealinharBordaduraMenu()
    {
        ExibirRealinharBordadura = true;
        
        ExibirManobra = false;
        exibirOcultarManobra = false;
        ExibirRealinharLinhas = false;
        RestartCloseTimer();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Closes the border-realign submenu and stops the auto-close timer; called from
    /// OnCloseMenuTimerTick.
    /// </summary>
    private void FuncaoFecharRealinharBordadura()
    {
        ExibirRealinharBordadura = false;
        closeMenuTimer.Stop();
    }

    /// <summary>
    /// Toggles the maneuver submenu using the private exibirOcultarManobra field, not
    /// ExibirManobra. Opening it closes the two realign submenus.
    /// </summary>
    private Task FuncaoManobraMenu()
    {
        if (!exibirOcultarManobra)
        {
            ExibirManobra = true;
            exibirOcultarManobra = true;
            ExibirRealinharBordadura = false;
            ExibirRealinharLinhas = false;
            RestartCloseTimer();
        }
        else
        {
            FuncaoFecharMenuManobra();
        }
        
       
        return Task.CompletedTask;
    }

    private void FuncaoFecharMenuManobra()
    {
        ExibirManobra = false;
        exibirOcultarManobra = false;
        closeMenuTimer.Stop();
    }
    /// <summary>
    /// Hides the saved-line management popup without loading anything.
    /// </summary>
    private void FecharGerenciarAb_OnTapped(object? sender, TappedEventArgs e)
    {
        PopUpGerenciarAb.IsVisible = false;
    }

    /// <summary>
    /// Paints the selected saved AB line, closes the popup and the right menu, then returns the
    /// menu to its main set of buttons.
    /// </summary>
    private async void BotaoCarregarLinha_OnTapped(object? sender, TappedEventArgs e)
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoPintarLinhaAbGuardadaSelecionada.Execute(null);
        PopUpGerenciarAb.IsVisible = false;
        MenuDireita.IsVisible = false;
        await FuncaoVoltarMenuPrincipal().WithSync();
    }
    /// <summary>
    /// Marks point A of an AB line. With no controller nothing happens. When a line already exists,
    /// the user must confirm first, since marking starts a new one over it. Otherwise the command
    /// runs at once.
    /// </summary>
    private async Task FuncaoMarcarPontoA()
    {
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Controlador == null)
        {
            return;
        }

        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.LinhaAbCriada)
        {
            // BorderTravar is shown for the length of the dialog and hidden again right after the
            // await, whatever answer comes back.
            BorderTravar.IsVisible = true;

            var result = await DialogHost.Show(
                DialogType.YesNo,
                new PopupConfigParams
                {
                    TitleText = StringsVeiculo.MarcarPontoA,
                    ContentTextForeground = Brushes.White,
                    TitleTextForeground = Brushes.White,
                    ContentText = StringsVeiculo.DesejaMarcarPontoA,
                    BorderWidth = 500,
                    BorderHeight = 250,
                    BorderCornerRadius = new CornerRadius(15),
                    TitleTextFontSize = 25,
                    ContentTextFontSize = 22,
                    ButtonHeight = 50,
                    ButtonWidth = 130,
                    ButtonTextFontSize = 22,

                    YesButtonText = StringsVeiculo.Sim,
                    NoButtonText = StringsVeiculo.Nao,
                },
                "PopupConfirmacao").WithSync();

            BorderTravar.IsVisible = false;

            // A null result, such as a dialog closed without a button, fails this test and is
            // treated like "No".
            if (result?.ToString() != "Yes")
            {
                return;
            }
        }

        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoMarcarPontoA.Execute(null);
    }
    
    
    
    /// <summary>
    /// Marks point B only once the distance travelled since point A is above 10. With exactly 10 or
    /// less, an error dialog is shown and no command runs.
    /// </summary>
    private async Task FuncaoMarcarPontoB()
    {
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Controlador == null)
        {
            return;
        }

        // The bound is strict: a DistanciaCriacaoAb of 10 shows the error and 10.5 marks point B.
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.DistanciaCriacaoAb > 10)
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoMarcarPontoB.Execute(null);
        }
        else
        {
            BorderTravar.IsVisible = true;

            await DialogHost.Show(
                DialogType.Ok,
                  new PopupConfigParams
                  {
                      TitleText = StringsVeiculo.ErroMarcandoPontoB,
                      ContentTextForeground = Brushes.White,
                      TitleTextForeground = Brushes.White,
                      ContentText = StringsVeiculo.NaoEPossivelMarcarPontoB,
                      BorderWidth = 500,
                      BorderHeight = 250,
                      BorderCornerRadius = new CornerRadius(15),
                      TitleTextFontSize = 25,
                      ContentTextFontSize = 22,
                      ButtonHeight = 50,
                      ButtonWidth = 130,
                      ButtonTextFontSize = 22,
                  },
                "PopupConfirmacao").WithSync();

            BorderTravar.IsVisible = false;
        }
    }

    /// <summary>
    /// Starts recording a free curve and replaces the whole visible menu with finish, pause and
    /// back buttons.
    /// </summary>
    private Task FuncaoGravarCurvaLivre()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoGravarCurvaLivre.Execute(null);
        
        BotoesShownMenuDireita.Clear();
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarCurvaLivre"]]);
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["PausarCurvaLivre"]]);
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["VoltarMenuPrincipal"]]);
        
        return Task.CompletedTask;
    }

    /// <summary>
    /// Ends a free-curve recording with the same distance rule as point B. Above 10 it runs
    /// ComandoGravarCurvaLivre, hides the menu and returns to the main menu. Otherwise it shows the
    /// same error dialog text used for point B.
    /// </summary>
    private async Task
        FuncaoTerminarGravarCurvaLivre()
    {
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Controlador == null)
        {
            return;
        }

        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.DistanciaCriacaoAb > 10)
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoGravarCurvaLivre.Execute(null);
            MenuDireita.IsVisible = false;
            await FuncaoVoltarMenuPrincipal().WithSync();
        }
        else
        {
            BorderTravar.IsVisible = true;

            await DialogHost.Show(
                DialogType.Ok,
                new PopupConfigParams
                {
                    TitleText = StringsVeiculo.ErroMarcandoPontoB,
                    ContentTextForeground = Brushes.White,
                    TitleTextForeground = Brushes.White,
                    ContentText = StringsVeiculo.NaoEPossivelMarcarPontoB,
                    BorderWidth = 500,
                    BorderHeight = 250,
                    BorderCornerRadius = new CornerRadius(15),
                    TitleTextFontSize = 25,
                    ContentTextFontSize = 22,
                    ButtonHeight = 50,
                    ButtonWidth = 130,
                    ButtonTextFontSize = 22,
                },
                "PopupConfirmacao").WithSync();

            BorderTravar.IsVisible = false;
        }
    }

    /// <summary>
    /// Runs the pause command and rebuilds the menu so the pause slot shows "PausadaCurvaLivre".
    /// Together with FuncaoPausadaCurvaLivre it forms a toggle: both run the same command and
    /// differ only in the button they leave visible.
    /// </summary>
    private Task FuncaoPausarCurvaLivre()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoPausarGravacao.Execute(null);

        BotoesShownMenuDireita.Clear();
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarCurvaLivre"]]);
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["PausadaCurvaLivre"]]);
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["VoltarMenuPrincipal"]]);
        
        return Task.CompletedTask;
    }
    
    /// <summary>
    /// Second half of the pause toggle. It runs the same ComandoPausarGravacao and puts
    /// "PausarCurvaLivre" back in the middle slot.
    /// </summary>
    private Task FuncaoPausadaCurvaLivre()
    {
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoPausarGravacao.Execute(null);

        BotoesShownMenuDireita.Clear();
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarCurvaLivre"]]);
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["PausarCurvaLivre"]]);
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["VoltarMenuPrincipal"]]);

        return Task.CompletedTask;
    }

    /// <summary>
    /// Hides both popups handled here so that opening one screen never leaves the other on top.
    /// </summary>
    private void HidePopups()
    {
        PopupBufferBordadura.IsVisible = false;
        PopUpGerenciarAb.IsVisible = false;
    }

    /// <summary>
    /// Asks for confirmation and, on "Yes", closes the border being created. The buffer is set to
    /// Simetrico right before ComandoFecharBordadura runs, whatever buffer was picked when creation
    /// started.
    /// </summary>
    private async Task FuncaoFinalizarBordadura()
    {
        BorderTravar.IsVisible = true;

        var result = await DialogHost.Show(
            DialogType.YesNo,
               new PopupConfigParams
               {
                   TitleText = StringsVeiculo.TerminarCriacaoBordadura,
                   ContentTextForeground = Brushes.White,
                   TitleTextForeground = Brushes.White,
                   ContentText = StringsVeiculo.DesejaTerminarCriarBordadura,
                   BorderWidth = 500,
                   BorderHeight = 250,
                   BorderCornerRadius = new CornerRadius(15),
                   TitleTextFontSize = 25,
                   ContentTextFontSize = 22,
                   ButtonHeight = 50,
                   ButtonWidth = 130,
                   ButtonTextFontSize = 22,

                   YesButtonText = StringsVeiculo.Sim,
                   NoButtonText = StringsVeiculo.Nao,
               },
            "PopupConfirmacao").WithSync();

        BorderTravar.IsVisible = false;

        if (result?.ToString() != "Yes")
        {
            return;
        }

        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BufferBordadura = BufferBordadura.Simetrico;
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoFecharBordadura.Execute(null);
    }

    /// <summary>
    /// Pauses border creation only while a border is being created and is not already paused. The
    /// property pattern also fails on a null model, so a null model does nothing.
    /// </summary>
    private Task FuncaoPausarBordadura()
    {
        var guiaModel = ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia;

        if (guiaModel is { BordaduraPausada: false, CriandoBordadura: true })
        {
            // The button swap and the command run together only if "PausarBordadura" is on screen,
            // so the visible button and the paused state change in step.
            var indexOfButtonToRemove = BotoesShownMenuDireita.IndexOf(BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]]);
            if (indexOfButtonToRemove >= 0)
            {
                BotoesShownMenuDireita[indexOfButtonToRemove] = BotoesMenuDireita[menuDireitoIndexDictionary["PausadaBordadura"]];
                ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoPausarGravacao.Execute(null);
            }
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Resumes a paused border through the same ComandoPausarGravacao. It requires BordaduraPausada
    /// to be true and swaps "PausadaBordadura" back to "PausarBordadura".
    /// </summary>
    private Task FuncaoPausadaBordadura()
    {
        var guiaModel = ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia;

        if (guiaModel is { BordaduraPausada: true, CriandoBordadura: true })
        {
            var indexOfButtonToRemove = BotoesShownMenuDireita.IndexOf(BotoesMenuDireita[menuDireitoIndexDictionary["PausadaBordadura"]]);
            if (indexOfButtonToRemove >= 0)
            {
                BotoesShownMenuDireita[indexOfButtonToRemove] = BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]];
                ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoPausarGravacao.Execute(null);
            }
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Cancels border creation after a YesNo confirmation. If no border is being created, no dialog
    /// is shown and nothing happens.
    /// </summary>
    private async Task FuncaoCancelarBordadura()
    {
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.CriandoBordadura)
        {
            BorderTravar.IsVisible = true;

            var result = await DialogHost.Show(
                DialogType.YesNo,
                    new PopupConfigParams
                    {
                        TitleText = StringsVeiculo.CancelarCriacaoDeBordadura,
                        ContentTextForeground = Brushes.White,
                        TitleTextForeground = Brushes.White,
                        ContentText = StringsVeiculo.DesejaCancelarABordadura,
                        BorderWidth = 500,
                        BorderHeight = 250,
                        BorderCornerRadius = new CornerRadius(15),
                        TitleTextFontSize = 25,
                        ContentTextFontSize = 22,
                        ButtonHeight = 50,
                        ButtonWidth = 130,
                        ButtonTextFontSize = 22,

                        YesButtonText = StringsVeiculo.Sim,
                        NoButtonText = StringsVeiculo.Nao,
                    },
                "PopupConfirmacao").WithSync();

            BorderTravar.IsVisible = false;

            if (result?.ToString() != "Yes")
            {
                return;
            }

            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoCancelarBordadura.Execute(null);
        }
    }
    
    /// <summary>
    /// Asks for confirmation and removes the selected saved line only on a "Yes" answer.
    /// </summary>
    private async void ApagarLinha_OnClick(object? sender, RoutedEventArgs e)
    {
        BorderTravar.IsVisible = true;
        
        var result = await DialogHost.Show(
            DialogType.YesNo,
            new PopupConfigParams
            {
                TitleText = StringsVeiculo.ApagarLinha,
                ContentTextForeground = Brushes.White,
                TitleTextForeground = Brushes.White,
                ContentText = StringsVeiculo.DesejaApagarLinhaSelecionada,
                BorderWidth = 500,
                BorderHeight = 250,
                BorderCornerRadius = new CornerRadius(15),
                TitleTextFontSize = 25,
                ContentTextFontSize = 22,
                ButtonHeight = 50,
                
                ButtonWidth = 130,
                ButtonTextFontSize = 22,
                YesButtonText = StringsVeiculo.Sim,
                NoButtonText = StringsVeiculo.Nao,
            },
            "ApagarLinhaPopup").WithSync();
        
        BorderTravar.IsVisible = false;
        
        if (result?.ToString() == "Yes")
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoRemoverLinhaGuardadaSelecionada.Execute(null);
        }
    }

    /// <summary>
    /// First step of border creation. When a border already exists the user must confirm first.
    /// Then the menu and its toggle button are hidden and the buffer-side popup opens with the
    /// centre option preselected. The flow continues in PopupBufferBordaduraCriar_OnClick or
    /// PopupBufferBordaduraCancelar_OnClick.
    /// </summary>
    private async Task FuncaoCriarBordadura()
    {
        // Hiding the popups first means the AB management popup is not left open under the
        // confirmation dialog or the buffer popup.
        HidePopups();
        
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BordaduraCriada)
        {
            BorderTravar.IsVisible = true;
        
            var result = await DialogHost.Show(
                DialogType.YesNo,
                new PopupConfigParams
                {
                    TitleText = StringsVeiculo.CriarBordadura,
                    ContentTextForeground = Brushes.White,
                    TitleTextForeground = Brushes.White,
                    ContentText = StringsVeiculo.DesejaComecarCriarBordadura,
                    BorderWidth = 500,
                    BorderHeight = 250,
                    BorderCornerRadius = new CornerRadius(15),
                    TitleTextFontSize = 25,
                    ContentTextFontSize = 22,
                    ButtonHeight = 50,

                    ButtonWidth = 130,
                    ButtonTextFontSize = 22,
                    YesButtonText = StringsVeiculo.Sim,
                    NoButtonText = StringsVeiculo.Nao,
                },
                "ApagarLinhaPopup").WithSync();
        
            BorderTravar.IsVisible = false;
        
            if (result?.ToString() != "Yes")
            {
                return;
            }
        }

        MenuDireita.IsVisible = false;
        // Preselecting the centre option makes a direct "create" press start a symmetric border.
        BordaduraCentro.IsChecked = true;
        PopupBufferBordadura.IsVisible = true;
        BotaoMenuDireito.IsVisible = false;
    }

    /// <summary>
    /// Maps the chosen radio option to a buffer side. Left wins over right, and any other state,
    /// including neither being checked, falls back to Simetrico. It then starts the border and
    /// rebuilds the menu for an active border.
    /// </summary>
    private void PopupBufferBordaduraCriar_OnClick(object? sender, RoutedEventArgs e)
    {
        if (BordaduraEsquerda.IsChecked is true)
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BufferBordadura = BufferBordadura.Esquerda;
        }
        else if (BordaduraDireita.IsChecked is true)
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BufferBordadura = BufferBordadura.Direita;
        }
        else
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.BufferBordadura = BufferBordadura.Simetrico;
        }

        // The buffer must be assigned before ComandoIniciarBordadura runs so the model starts the
        // border with the chosen side.
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ComandoIniciarBordadura.Execute(null);
        BotoesShownMenuDireita.Clear();
        // Both pause buttons are enabled here because the toggle handlers swap between them while
        // the border is recorded.
        BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]].IsEnabled = true;
        BotoesMenuDireita[menuDireitoIndexDictionary["PausadaBordadura"]].IsEnabled = true;
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["FinalizarBordadura"]]);
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["PausarBordadura"]]);
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["OcultarBordadura"]]);
        BotoesShownMenuDireita.Add(BotoesMenuDireita[menuDireitoIndexDictionary["VoltarMenuPrincipal"]]);
        
        PopupBufferBordadura.IsVisible = false;
        MenuDireita.IsVisible = true;
    }

    /// <summary>
    /// Closes the buffer popup and shows the menu again without starting a border.
    /// </summary>
    private void PopupBufferBordaduraCancelar_OnClick(object? sender, RoutedEventArgs e)
    {
        PopupBufferBordadura.IsVisible = false;
        MenuDireita.IsVisible = true;
    }

    /// <summary>
    /// Post queues the menu change onto the Avalonia UI thread, so the controls are touched there
    /// whatever thread raised the notification.
    /// </summary>
    private void OnNotifyBordaduraCriada()
    {
        Dispatcher.UIThread.Post(() =>
        {
            FuncaoBordaduraMenu();
        });
    }

    /// <summary>
    /// Once a line is created, the menu is hidden and reset to its main buttons on the UI thread.
    /// The async lambda runs as fire-and-forget inside Post.
    /// </summary>
    private void OnNotifyLinhaCriada()
    {
        Dispatcher.UIThread.Post(async () =>
        {
            MenuDireita.IsVisible = false;
            await FuncaoVoltarMenuPrincipal().WithSync();
        });
    }

    /// <summary>
    /// Opens the saved AB line manager. Other popups and the menu are hidden and ShowAllLines is
    /// set to false on the model first.
    /// </summary>
    private Task FuncaoPopupGerenciarAb()
    {
        HidePopups();
        MenuDireita.IsVisible = false;
        ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.ShowAllLines = false;
        PopUpGerenciarAb.IsVisible = true;
        
        return Task.CompletedTask;
    }
    
    /// <summary>
    /// Closes every submenu still open when the timer fires. Each close method also stops the
    /// timer, so one idle period produces one tick.
    /// </summary>
    private void OnCloseMenuTimerTick(object? sender, EventArgs e)
    {
        if (ExibirManobra)
        {
            FuncaoFecharMenuManobra();
        }

        if (ExibirRealinharLinhas)
        {
            FuncaoFecharMenuRealinhar();
        }

        if (ExibirRealinharBordadura)
        {
            FuncaoFecharRealinharBordadura();
        }
    }

    /// <summary>
    /// Calling Stop before Start makes the countdown begin again from its full interval instead of
    /// going on from the earlier start.
    /// </summary>
    private void RestartCloseTimer()
    {
        closeMenuTimer.Stop();
        closeMenuTimer.Start();
        Debug.WriteLine("Close timer restarted");
    }

    /// <summary>
    /// Event handler meant for buttons inside the submenus, so each press pushes the auto-close
    /// back by a full interval.
    /// </summary>
    private void ButtonClickedRestartCloseTimer(object sender, RoutedEventArgs e)
    {
        RestartCloseTimer();
    }
    #endregion

    private void FuncaoZoomIn() 
        => MapaShapeMaquinaUiComponent.ZoomIn();
    
    private void FuncaoZoomOut() 
        => MapaShapeMaquinaUiComponent.ZoomOut();
    
    /// <summary>
    /// Flips the perspective mode by passing the negation of the current PerspectiveMode to
    /// SetPerspectiveMode.
    /// </summary>
    private void FuncaoTogglePerspective() 
        => base.ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.SetPerspectiveMode(
            !ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.PerspectiveMode);
    
    /// <summary>
    /// Navigation mode can be toggled only while perspective mode is off; in perspective mode the
    /// call does nothing.
    /// </summary>
    private void FuncaoToggleNavigation()
    {
        if (!ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.PerspectiveMode)
        {
            ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.NavigationMode =
                !ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.NavigationMode;
        }
    }

    /// <summary>
    /// Reopens the right menu through the MenuDireitaVisible property.
    /// </summary>
    private void BotaoSetaMenuDireito_OnTapped(object? sender, TappedEventArgs e)
    {
        MenuDireitaVisible = true;
    }
}
