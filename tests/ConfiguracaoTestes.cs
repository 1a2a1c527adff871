/*
 * Tests the vehicle settings screens, run headless. Each test opens a fresh host window and goes
 * from the installation screen through the settings menu to one screen. It types into that
 * screen's numeric boxes through keyboard input, saves, and checks which dialog opens and what
 * value the ControladorVeiculo service from the window's services now holds. Setting that
 * service's Conectado to false makes saving fail, which reaches the error dialogs and leaves the
 * stored value as it was. Reopening a screen after leaving it checks that the stored value is read
 * back.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controlador;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.ModuloGuia;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Exemplo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Veiculo;
using Xunit;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Testes;

public class ConfiguracaoTestes
{
    /// <summary>Installation screen, then the vehicle settings menu: the menu's model.</summary>
    private static ModeloApresentacaoTelaSelecaoConfiguracaoVeiculo AbrirMenu(JanelaPrincipal janela)
    {
        ((ModeloApresentacaoTelaSelecaoInstalacaoVeiculo)((UserControl)janela.TelaAtual!).DataContext!).ComandoConfiguracaoVeiculo.Execute(null);
        // Draining the dispatcher lets the navigation finish, so TelaAtual is the menu before its
        // DataContext is cast.
        Dispatcher.UIThread.RunJobs();
        return (ModeloApresentacaoTelaSelecaoConfiguracaoVeiculo)((UserControl)janela.TelaAtual!).DataContext!;
    }

    private static T Abrir<T>(JanelaPrincipal janela, System.Windows.Input.ICommand comando) where T : Control
    {
        // Runs a navigation command, drains the dispatcher, and asserts and casts the new current
        // screen to T.
        comando.Execute(null);
        Dispatcher.UIThread.RunJobs();
        return Assert.IsType<T>(janela.TelaAtual);
    }

    /// <summary>
    /// Reads the configuration the controller holds, which is what a save wrote, rather than what
    /// the screen shows.
    /// </summary>
    private static ConfiguracaoControlador Guardado(JanelaPrincipal janela) => janela.Servicos.GetRequiredService<ControladorVeiculo>().Configuracao;

    /// <summary>
    /// Index counts only enabled NumericTextBoxBase controls, in visual-tree order, and returns the
    /// inner TextBox that takes focus and text input.
    /// </summary>
    private static TextBox Caixa(Control tela, int indice) =>
        tela.GetVisualDescendants().OfType<NumericTextBoxBase>().Where(c => c.IsEnabled).ElementAt(indice).GetVisualDescendants().OfType<TextBox>().First();

    /// <summary>Replaces the box's text by typing, as the operator does.</summary>
    private static void Digitar(JanelaPrincipal janela, TextBox caixa, string texto)
    {
        caixa.Focus();
        // Selecting everything before Backspace clears the whole old text, so the typed text
        // replaces it; an empty texto leaves the box empty.
        caixa.SelectAll();
        janela.KeyPress(Key.Back, RawInputModifiers.None, PhysicalKey.Backspace, null);
        janela.KeyTextInput(texto);
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>
    /// Single requires the screen to host exactly one DialogHost with this identifier.
    /// </summary>
    private static DialogHost Dialogo(Control tela, string identificador) =>
        tela.GetVisualDescendants().OfType<DialogHost>().Single(d => d.Identifier == identificador);

    [AvaloniaFact]
    public void VeiculoMostraAsVelocidadesDoControladorGravaAsDigitadasEMostraOPopUp()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var menu = AbrirMenu(janela);
        var tela = Abrir<ApresentacaoConfiguracaoVeiculoVeiculo>(janela, menu.ComandoVeiculo);
        var botaoSalvar = tela.FindControl<VButton>("BotaoSalvar")!;
        // The starting values come from the example data, and Save stays disabled until something
        // is edited.
        Assert.Equal("20", Caixa(tela, 0).Text);
        Assert.Equal("3", Caixa(tela, 1).Text);
        Assert.False(botaoSalvar.IsEnabled);

        Digitar(janela, Caixa(tela, 0), "25");
        Digitar(janela, Caixa(tela, 1), "5");
        Assert.True(tela.ModeloApresentacao!.SalvarHabilitado);
        Assert.True(botaoSalvar.IsEnabled);
        janela.Clicar("Salvar");

        var popUp = Dialogo(tela, "SalvarPopUpId");
        Assert.True(popUp.IsDialogOpen);
        // The controller holds the typed speeds as soon as the success dialog is open.
        Assert.Equal((25, 5), (Guardado(janela).VelocidadeMaxima, Guardado(janela).VelocidadeMinima));
        popUp.CloseDialogCommand.Execute(null);
        Dispatcher.UIThread.RunJobs();
        Assert.False(popUp.IsDialogOpen);
        // Once the typed values are saved, Save turns off again.
        Assert.False(botaoSalvar.IsEnabled);

        tela.ModeloApresentacao.VoltarCommand.Execute(null);
        var reaberta = Abrir<ApresentacaoConfiguracaoVeiculoVeiculo>(janela, menu.ComandoVeiculo);
        // The reopened screen shows the stored 25 and 5.
        Assert.Equal("25", Caixa(reaberta, 0).Text);
        Assert.Equal("5", Caixa(reaberta, 1).Text);
    }

    [AvaloniaFact]
    public void ControladorDesconectadoRecusaAsVelocidadesEMostraOPopUpDeErro()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var tela = Abrir<ApresentacaoConfiguracaoVeiculoVeiculo>(janela, AbrirMenu(janela).ComandoVeiculo);
        // Disconnecting after the screen has read its values makes the save that follows fail.
        janela.Servicos.GetRequiredService<ControladorVeiculo>().Conectado = false;

        Digitar(janela, Caixa(tela, 0), "30");
        janela.Clicar("Salvar");

        Assert.False(Dialogo(tela, "SalvarPopUpId").IsDialogOpen);
        Assert.True(Dialogo(tela, "ErroPopUpId").IsDialogOpen);
        janela.Clicar("Fechar");
        Assert.False(Dialogo(tela, "ErroPopUpId").IsDialogOpen);
        // The stored maximum stays at 20, and Save stays enabled because the typed 30 was never
        // saved.
        Assert.Equal(20, Guardado(janela).VelocidadeMaxima);
        Assert.True(tela.ModeloApresentacao!.SalvarHabilitado);
    }

    [AvaloniaTheory]
    [InlineData(true, "SalvarPopUpId", 15)]
    [InlineData(false, "ErroPopUpId", 10)]
    public void BarraDeLuzGravaAsDistanciasEMostraOPopUpDeSucessoOuDeErro(bool conectado, string popUp, int guardado)
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var menu = AbrirMenu(janela);
        var tela = Abrir<ApresentacaoConfiguracaoBarraDeLuzVeiculo>(janela, menu.ComandoBarraDeLuz);
        Assert.Equal(("10", "30"), (Caixa(tela, 0).Text, Caixa(tela, 1).Text));
        Assert.False(tela.ModeloApresentacao!.PodeSalvar);
        janela.Servicos.GetRequiredService<ControladorVeiculo>().Conectado = conectado;

        Digitar(janela, Caixa(tela, 0), "15");
        Assert.True(tela.ModeloApresentacao.PodeSalvar);
        // Saves through the command rather than a click; RunJobs lets the save and its dialog
        // finish before the checks.
        tela.ModeloApresentacao.SalvarCommand.Execute(null);
        Dispatcher.UIThread.RunJobs();

        Assert.True(Dialogo(tela, popUp).IsDialogOpen);
        Assert.Equal(guardado, Guardado(janela).DistanciaEntreLeds);
        tela.ModeloApresentacao.VoltarCommand.Execute(null);
        var reaberta = Abrir<ApresentacaoConfiguracaoBarraDeLuzVeiculo>(janela, menu.ComandoBarraDeLuz);
        Assert.Equal(guardado.ToString(), Caixa(reaberta, 0).Text);
    }

    [AvaloniaFact]
    public void SecoesMostramLarguraTotalQueSegueAEdicaoGravamEMostramOPopUp()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var menu = AbrirMenu(janela);
        var tela = Abrir<ApresentacaoConfiguracaoSecaoVeiculo>(janela, menu.ComandoSecoes);
        var modelo = tela.ModeloApresentacao!;
        // Collects the texts ending in " m", the metre labels, in visual-tree order.
        string[] Textos() => tela.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text ?? "").Where(t => t.EndsWith(" m")).ToArray();
        Assert.Equal(new[] { "12.50 m", "1.20 m", "0.35 m" }, Textos());

        Digitar(janela, Caixa(tela, 0), "2.5");
        // The first label follows box 0 at once, before any save.
        Assert.Equal("2.50 m", Textos()[0]);
        Assert.True(modelo.PodeSalvar);
        Digitar(janela, Caixa(tela, 0), "");
        // An empty box sets the model's LarguraTotalAplicacaoRoboM to null, and that turns saving
        // off.
        Assert.Null(modelo.Model.LarguraTotalAplicacaoRoboM);
        Assert.False(modelo.PodeSalvar);
        Digitar(janela, Caixa(tela, 0), "3");
        janela.Clicar("Salvar");

        Assert.True(Dialogo(tela, "SalvarPopUpId").IsDialogOpen);
        // The value typed in box 0 is stored as the controller's LarguraSecao.
        Assert.Equal(3f, Guardado(janela).LarguraSecao);
        modelo.EvCancelar.Execute(null);
        var reaberta = Abrir<ApresentacaoConfiguracaoSecaoVeiculo>(janela, menu.ComandoSecoes);
        Assert.Equal("3", Caixa(reaberta, 0).Text);
        // The reopened model reads the stored 3 back into LarguraTotalAplicacaoRoboM.
        Assert.Equal(3f, reaberta.ModeloApresentacao!.Model.LarguraTotalAplicacaoRoboM);
    }

    [AvaloniaFact]
    public void SecoesRecusadasPeloControladorMostramOErroNoPopUpDeMensagem()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var tela = Abrir<ApresentacaoConfiguracaoSecaoVeiculo>(janela, AbrirMenu(janela).ComandoSecoes);
        janela.Servicos.GetRequiredService<ControladorVeiculo>().Conectado = false;

        Digitar(janela, Caixa(tela, 0), "3");
        janela.Clicar("Salvar");

        Assert.False(Dialogo(tela, "SalvarPopUpId").IsDialogOpen);
        // This screen reports a refused save in the popupMensagem dialog with the
        // AsConfigNaoForamSalvas text, not in the success dialog.
        Assert.True(Dialogo(tela, "popupMensagem").IsDialogOpen);
        Assert.Contains(tela.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == StringsVeiculo.AsConfigNaoForamSalvas);
        janela.Clicar("Ok");
        Assert.False(Dialogo(tela, "popupMensagem").IsDialogOpen);
        // The stored section width keeps the example's 12.5.
        Assert.Equal(12.5f, Guardado(janela).LarguraSecao);
    }

    [AvaloniaFact]
    public void SecoesCancelarVoltaSemGravarEDeslocamentosSaoTelasDoProgramaPrincipal()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var tela = Abrir<ApresentacaoConfiguracaoSecaoVeiculo>(janela, AbrirMenu(janela).ComandoSecoes);
        var modelo = tela.ModeloApresentacao!;

        modelo.OnCoordenadasVerticais.Execute(null);
        // The displacement commands open host-program screens by name, recorded in TelaExterna,
        // while the sections screen stays current.
        Assert.Equal("DeslocamentoVertical", janela.TelaExterna);
        modelo.OnCoordenadasHorizontais.Execute(null);
        Assert.Equal("DeslocamentoHorizontal", janela.TelaExterna);
        Assert.Same(tela, janela.TelaAtual);

        Digitar(janela, Caixa(tela, 0), "4");
        // Cancel after typing 4 leaves the screen and stores nothing, so 12.5 remains.
        modelo.EvCancelar.Execute(null);
        Assert.IsNotType<ApresentacaoConfiguracaoSecaoVeiculo>(janela.TelaAtual);
        Assert.Equal(12.5f, Guardado(janela).LarguraSecao);
    }
}
