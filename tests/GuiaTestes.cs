/*
 * Exercises the guidance map screen end to end. Each test gets a new window opened straight on
 * that screen, presses right-hand menu buttons through Pressionar, and moves the machine with
 * Mover. Mover assigns the controller's Posicao, from which the guidance model measures distance
 * and records points, so the order of presses and moves is the scenario itself. Assertions then
 * read the guidance model behind the screen. Confirmation dialogs are answered by clicking their
 * "Sim", "Não" or "Ok" text, and timed panels are tested by running the dispatcher for real time
 * through Esperar.
 */
using System.Linq;
using System.Threading;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Controlador;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Exemplo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Enums;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador.VeiculoGuia;
using Xunit;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Testes;

/// <summary>The guidance screen: its right-hand menu, pop-ups and panels, driven by clicks while the machine moves.</summary>
public class GuiaTestes
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own window and guidance
    /// state.
    /// </summary>
    private readonly JanelaPrincipal janela = AplicacaoTeste.AbrirJanela(TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa3D);

    private NavegacaoComBarraDireitaGuia3D Tela => (NavegacaoComBarraDireitaGuia3D)janela.TelaAtual!;
    private ModeloAplicacaoControladorVeiculoGuia Guia => Tela.ModeloApresentacao!.ModeloAplicacaoControladorVeiculoGuia;
    private ControladorVeiculo Controlador => janela.Servicos.GetRequiredService<ControladorVeiculo>();
    /// <summary>
    /// Reads the names from the model's list of shown buttons, in order, whether or not the menu is
    /// open. A first entry of "CurvaAbMenu" means the main menu is back.
    /// </summary>
    private string[] Menu => Tela.BotoesShownMenuDireita.Select(b => b.NomeBotao).ToArray();
    private T Elemento<T>(string nome) where T : Control => Tela.FindControl<T>(nome)!;
    private bool DialogoAberto => Tela.GetVisualDescendants().OfType<DialogHost>().Any(d => d.IsDialogOpen);

    /// <summary>Clicks the menu's button for that entry, opening the menu with its arrow when it is closed.</summary>
    private void Pressionar(string nomeBotao)
    {
        if (!Elemento<ItemsControl>("MenuDireita").IsVisible)
        {
            janela.Clicar(Elemento<Border>("BotaoMenuDireito"));
        }

        // Layout must run after the menu opens so its buttons are effectively visible and can be
        // hit. First throws when no visible button carries the name.
        janela.UpdateLayout();
        janela.Clicar(Tela.GetVisualDescendants().OfType<VButton>()
            .First(b => b.IsEffectivelyVisible && b.DataContext is BotaoDireitaInfo3D info && info.NomeBotao == nomeBotao));
    }

    /// <summary>
    /// Posicao is a record: the with expression keeps its other values, such as the heading, and
    /// offsets only X and Y.
    /// </summary>
    private void Mover(double dx, double dy = 0) =>
        Controlador.Posicao = Controlador.Posicao with { X = Controlador.Posicao.X + dx, Y = Controlador.Posicao.Y + dy };

    [AvaloniaFact]
    public void MarcaLinhaAbCurvaERetaComPontosAEB()
    {
        Pressionar("CurvaAbMenu");
        Assert.Equal(new[] { "MarcarPontoACurva", "MarcarPontoBCurva", "VoltarMenuPrincipal" }, Menu);
        Pressionar("MarcarPontoACurva");
        // With two moves after A, the curve keeps three points counting the start; a straight line
        // below keeps only A and B.
        Mover(8, 3);
        Mover(4, 6);
        Pressionar("MarcarPontoBCurva");

        var curva = Assert.Single(Guia.LinhasGuardadas);
        Assert.Equal((TipoLinha.CurvaAb, 3), (curva.Tipo, curva.Pontos.Count));
        Assert.Same(curva, Guia.LinhaAtual);
        Assert.False(Elemento<ItemsControl>("MenuDireita").IsVisible);
        Assert.Equal("CurvaAbMenu", Menu[0]);

        // The distance starts again: B with no new A is refused. A new A over an existing line asks first.
        Pressionar("RetaAbMenu");
        Assert.Contains(Tela.GetVisualDescendants().OfType<TextBlock>(), t => t.IsEffectivelyVisible && t.Text == "0.0 m");
        Pressionar("MarcarPontoAReta");
        // Declining keeps the old line and marks no A, so the next B has no A to measure from and
        // shows the error.
        janela.Clicar("Não");
        Pressionar("MarcarPontoBReta");
        Assert.Contains(Tela.GetVisualDescendants().OfType<TextBlock>(), t => t.IsEffectivelyVisible && t.Text == StringsVeiculo.ErroMarcandoPontoB);
        janela.Clicar("Ok");
        Pressionar("MarcarPontoAReta");
        Assert.True(DialogoAberto);
        janela.Clicar("Sim");
        // Two 6 m moves put B 12 m along X from A, past the 10 m minimum.
        Mover(6);
        Mover(6);
        Pressionar("MarcarPontoBReta");
        Assert.Equal(2, Guia.LinhasGuardadas.Count);
        Assert.Equal((TipoLinha.RetaAb, 2, 12.0), (Guia.LinhaAtual!.Tipo, Guia.LinhaAtual.Pontos.Count, Guia.LinhaAtual.Pontos[1].X - Guia.LinhaAtual.Pontos[0].X));
    }

    [AvaloniaFact]
    public void GravaPausaRetomaETerminaCurvaLivre()
    {
        Pressionar("CurvaLivreMenu");
        Pressionar("GravarCurvaLivre");
        Mover(6);
        Pressionar("PausarCurvaLivre");
        Assert.Equal("PausadaCurvaLivre", Menu[1]);
        // The 50 m move while paused adds nothing, so the distance stays 6. Only the 6 m move
        // after resuming brings it to 12, enough to finish.
        Mover(0, 50);
        Assert.Equal(6, Guia.DistanciaCriacaoAb);
        Pressionar("PausadaCurvaLivre");
        Mover(6);
        Assert.Equal(12, Guia.DistanciaCriacaoAb);
        Pressionar("FinalizarCurvaLivre");

        var linha = Assert.Single(Guia.LinhasGuardadas);
        Assert.Equal((TipoLinha.CurvaLivre, 4), (linha.Tipo, linha.Pontos.Count));
        Assert.False(Guia.GravandoLinha);
        Assert.Equal("CurvaAbMenu", Menu[0]);
    }

    [AvaloniaFact]
    public void CriaBordaduraComLadoPausaTerminaCancelaEscondeEMostra()
    {
        Pressionar("BordaduraMenu");
        Pressionar("CriarBordadura");
        Assert.True(Elemento<Border>("PopupBufferBordadura").IsVisible);
        // Choosing the right side in the pop-up before "Criar bordadura" sets the side the border
        // is offset to.
        janela.Clicar(Elemento<RadioButton>("BordaduraDireita"));
        janela.Clicar("Criar bordadura");
        Assert.Equal((BufferBordadura.Direita, true), (Guia.BufferBordadura, Guia.CriandoBordadura));
        Assert.Equal(new[] { "FinalizarBordadura", "PausarBordadura", "OcultarBordadura", "VoltarMenuPrincipal" }, Menu);

        // The route runs 20 m east, then 20 m north while paused, 20 m north after resuming and 20
        // m west. Finishing asks for confirmation, and the border ends with four points.
        Mover(20);
        Pressionar("PausarBordadura");
        Assert.True(Guia.BordaduraPausada);
        Mover(0, 20);
        Pressionar("PausadaBordadura");
        Mover(0, 20);
        Mover(-20);
        Pressionar("FinalizarBordadura");
        janela.Clicar("Sim");

        Assert.True(Guia.BordaduraCriada);
        Assert.Equal(4, Guia.Bordadura.Count);
        // The right side of a machine heading east (92.5°) lies to the south: 12.5 m implement, 6.25 m.
        Assert.InRange(Guia.Bordadura[0].Y, -6.3, -6.2);
        Assert.Equal(new[] { "CriarBordadura", "PausarBordadura", "OcultarBordadura", "VoltarMenuPrincipal" }, Menu);

        Pressionar("OcultarBordadura");
        // Hiding and showing each flip the model flag and rename the button for the opposite
        // action.
        Assert.False(Guia.IsBordaduraVisible);
        Pressionar("MostrarBordadura");
        Assert.True(Guia.IsBordaduraVisible);

        // A second border asks first; the cancel button on the left then drops it, confirmed.
        Pressionar("CriarBordadura");
        janela.Clicar("Sim");
        janela.Clicar("Criar bordadura");
        Assert.True(Guia.CriandoBordadura);
        janela.Clicar("▢ ✕");
        janela.Clicar("Sim");
        Assert.False(Guia.CriandoBordadura);
        // The cancelled creation leaves the finished four-point border as it was.
        Assert.Equal(4, Guia.Bordadura.Count);
    }

    [AvaloniaFact]
    public void MarcaBandeiraEEscondeEMostraAsBandeiras()
    {
        Pressionar("BandeiraMenu");
        Mover(3, 4);
        Pressionar("MarcarBandeira");
        // The flag is stored at the current position; Posicao compares by value, so every
        // component must match.
        Assert.Equal(Controlador.Posicao, Assert.Single(Guia.Bandeiras));

        Pressionar("OcultarBandeira");
        Assert.False(Guia.ExibirImagemBandeira);
        Assert.Equal("MostrarBandeira", Menu[1]);
        Pressionar("MostrarBandeira");
        Assert.True(Guia.ExibirImagemBandeira);
    }

    [AvaloniaFact]
    public void AbreLinhasGuardadasCarregaUmaEApagaOutra()
    {
        // Builds two straight lines of 11 m each. Only the second pass asks to replace the current
        // line, hence the "Sim".
        foreach (var vez in Enumerable.Range(0, 2))
        {
            Pressionar("RetaAbMenu");
            Pressionar("MarcarPontoAReta");
            if (vez > 0)
            {
                janela.Clicar("Sim");
            }

            Mover(11);
            Pressionar("MarcarPontoBReta");
        }

        Pressionar("PopupGerenciarAb");
        var lista = Elemento<ListBox>("ListaLinhasAb");
        Assert.True(Elemento<Border>("PopUpGerenciarAb").IsVisible);
        Assert.False(Guia.ShowAllLines);
        // Saved lines are listed by name in creation order, and opening the list does not turn on
        // showing all lines.
        Assert.Equal(new[] { "Reta AB 1", "Reta AB 2" }, lista.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text));

        // Selecting the first row and then "▶" loads it as the current line and closes the pop-up.
        janela.Clicar(lista.ContainerFromIndex(0)!);
        janela.Clicar(Tela.GetVisualDescendants().OfType<TextBlock>().First(t => t.Text == "▶"));
        Assert.Same(Guia.LinhasGuardadas[0], Guia.LinhaAtual);
        Assert.False(Elemento<Border>("PopUpGerenciarAb").IsVisible);

        Pressionar("PopupGerenciarAb");
        // The same ListBox instance is used when the pop-up opens again, so the earlier reference
        // still works.
        janela.Clicar(lista.ContainerFromIndex(1)!);
        janela.Clicar("Apagar linha");
        janela.Clicar("Sim");
        Assert.Equal("Reta AB 1", Assert.Single(Guia.LinhasGuardadas).Nome);
        janela.Clicar(Tela.GetVisualDescendants().OfType<TextBlock>().First(t => t.Text == "Fechar"));
        Assert.False(Elemento<Border>("PopUpGerenciarAb").IsVisible);
    }

    [AvaloniaFact]
    public void PaineisDeRealinharEManobraAbremEFechamSozinhos()
    {
        janela.Clicar("AB ⇆");
        Assert.True(Tela.ExibirRealinharLinhas);
        janela.Clicar("▢ ⇆");
        // Each panel button replaces the panel shown before; the border realign panel also hides
        // the implement sections, which come back when the maneuver panel closes.
        Assert.Equal((false, true, false), (Tela.ExibirRealinharLinhas, Tela.ExibirRealinharBordadura, Tela.ShowSecoesImplemento));
        janela.Clicar("↻");
        Assert.Equal((false, true), (Tela.ExibirRealinharBordadura, Tela.ExibirManobra));
        janela.Clicar("✕");
        Assert.Equal((false, true), (Tela.ExibirManobra, Tela.ShowSecoesImplemento));

        janela.Clicar("↻");
        // Timing: after 3 s the panel is still shown. Once ↺ is pressed, another 3 s (6 s from
        // opening) still finds it shown, and 2.5 s more (5.5 s after the last click) finds it
        // closed. The timeout therefore lies between 3 and 5.5 s from the last click.
        Esperar(3000);
        janela.Clicar("↺"); // a panel button restarts the countdown
        Esperar(3000);
        Assert.True(Tela.ExibirManobra);
        Esperar(2500);
        Assert.False(Tela.ExibirManobra);
    }

    [AvaloniaFact]
    public void AproximaEAfastaOMapa()
    {
        var mapa = Elemento<Mapa3DLightComponent>("MapaShapeMaquinaUiComponent");
        var zoom = mapa.Zoom;
        // This relies on visual order: the first image sits in the zoom-in button and the last one
        // in the zoom-out button.
        janela.Clicar(Tela.GetVisualDescendants().OfType<Image>().First().FindAncestorOfType<Button>()!);
        Assert.True(mapa.Zoom > zoom);
        janela.Clicar(Tela.GetVisualDescendants().OfType<Image>().Last().FindAncestorOfType<Button>()!);
        // One step in and one step out return to the starting zoom, compared to six decimals.
        Assert.Equal(zoom, mapa.Zoom, 6);
    }

    [AvaloniaFact]
    public void AlternaPerspectivaENavegacaoSoForaDaPerspectiva()
    {
        janela.Clicar("N");
        Assert.True(Guia.NavigationMode);
        janela.Clicar("3D");
        Assert.True(Guia.PerspectiveMode);
        // While perspective is on, N leaves navigation as it is, so it stays true. After 3D turns
        // perspective off, N turns navigation off.
        janela.Clicar("N");
        Assert.True(Guia.NavigationMode);
        janela.Clicar("3D");
        janela.Clicar("N");
        Assert.Equal((false, false), (Guia.PerspectiveMode, Guia.NavigationMode));
    }

    [AvaloniaFact]
    public void VoltarDuranteABordaduraPerguntaAntes()
    {
        Pressionar("BordaduraMenu");
        Pressionar("CriarBordadura");
        janela.Clicar("Criar bordadura");

        Pressionar("VoltarMenuPrincipal");
        // Going back while a border is being created shows the lock panel and asks first.
        Assert.True(Elemento<Border>("BorderTravar").IsVisible);
        janela.Clicar("Não");
        Assert.Equal((true, false), (Guia.CriandoBordadura, Elemento<Border>("BorderTravar").IsVisible));
        Assert.Equal("FinalizarBordadura", Menu[0]);

        Pressionar("VoltarMenuPrincipal");
        janela.Clicar("Sim");
        Assert.False(Guia.CriandoBordadura);
        Assert.Equal("CurvaAbMenu", Menu[0]);
    }

    /// <summary>Point B and the end of a free curve need strictly more than 10 m from A; less shows the error and keeps recording.</summary>
    [AvaloniaFact]
    public void PontoBEFimDaCurvaLivrePedemMaisDeDezMetros()
    {
        Pressionar("CurvaAbMenu");
        Pressionar("MarcarPontoACurva");
        Mover(10);
        // Exactly 10 m is refused: the dialog opens, "Ok" closes it, and recording goes on with no
        // line saved. Another 0.5 m, 10.5 m in all, is accepted.
        Pressionar("MarcarPontoBCurva");
        Assert.True(DialogoAberto);
        janela.Clicar("Ok");
        Assert.Equal((true, 0), (Guia.GravandoLinha, Guia.LinhasGuardadas.Count));
        Mover(0.5);
        Pressionar("MarcarPontoBCurva");
        Assert.Single(Guia.LinhasGuardadas);

        Pressionar("CurvaLivreMenu");
        Pressionar("GravarCurvaLivre");
        // A 9 m free curve is refused in the same way and stays recording after "Ok".
        Mover(9);
        Pressionar("FinalizarCurvaLivre");
        janela.Clicar("Ok");
        Assert.True(Guia.GravandoLinha);
    }

    /// <summary>"Não" keeps the line, the border in creation and the saved line; too few points refuse the border.</summary>
    [AvaloniaFact]
    public void RespostaNaoMantemTudoEBordaduraCurtaNaoFecha()
    {
        Pressionar("RetaAbMenu");
        Pressionar("MarcarPontoAReta");
        Mover(11);
        Pressionar("MarcarPontoBReta");
        Pressionar("RetaAbMenu");
        Pressionar("MarcarPontoAReta");
        janela.Clicar("Não");
        Assert.False(Guia.GravandoLinha);

        Pressionar("VoltarMenuPrincipal");
        Pressionar("PopupGerenciarAb");
        janela.Clicar(Elemento<ListBox>("ListaLinhasAb").ContainerFromIndex(0)!);
        janela.Clicar("Apagar linha");
        janela.Clicar("Não");
        Assert.Single(Guia.LinhasGuardadas);
        janela.Clicar(Tela.GetVisualDescendants().OfType<TextBlock>().First(t => t.Text == "Fechar"));

        Pressionar("BordaduraMenu");
        Pressionar("CriarBordadura");
        janela.Clicar("Criar bordadura");
        // After only 5 m of border, the first finish is declined and creation goes on. The second
        // finish is confirmed but refused, and the border menu stays.
        Mover(5);
        Pressionar("FinalizarBordadura");
        janela.Clicar("Não");
        Assert.True(Guia.CriandoBordadura);
        Pressionar("FinalizarBordadura");
        janela.Clicar("Sim");
        Assert.Equal((true, false), (Guia.CriandoBordadura, Guia.BordaduraCriada));
        Assert.True(DialogoAberto); // "Não foi possível criar a bordadura"
        Assert.Equal(new[] { "FinalizarBordadura", "PausarBordadura", "OcultarBordadura", "VoltarMenuPrincipal" }, Menu);
    }

    /// <summary>Without a border in creation the pause buttons start disabled and do nothing; without a controller no point is marked.</summary>
    [AvaloniaFact]
    public void PausaSoDuranteABordaduraEPontoASoComControlador()
    {
        Pressionar("BordaduraMenu");
        var pausar = Tela.BotoesShownMenuDireita.Single(b => b.NomeBotao == "PausarBordadura");
        Assert.False(pausar.IsEnabled);
        // The command is run directly, bypassing the disabled button, and still changes neither
        // the menu nor the paused flag.
        pausar.Comando.Execute(null);
        Dispatcher.UIThread.RunJobs();
        Assert.Equal(("PausarBordadura", false), (Menu[1], Guia.BordaduraPausada));

        Pressionar("VoltarMenuPrincipal");
        // With the controller disconnected, pressing A starts no recording.
        Controlador.Conectado = false;
        Pressionar("CurvaAbMenu");
        Pressionar("MarcarPontoACurva");
        Assert.False(Guia.GravandoLinha);
    }

    /// <summary>Runs the dispatcher for that long, so its timers fire.</summary>
    private static void Esperar(int milissegundos) =>
        Dispatcher.UIThread.MainLoop(new CancellationTokenSource(milissegundos).Token);
}
