/*
 * Covers the report side of the application. It tests the report selection for the current work,
 * the indicators screen with its times and percentages, the track map with zoom, drag, centring
 * and legend, and the converters these screens use. AbrirSelecao is the shared entry point: it
 * runs the installation screen's report command and drains the dispatcher so the selection becomes
 * current. Work data comes from the RepositorioTrabalhos in the window's services; some tests
 * change it before opening a screen, or resolve a presentation model from the container directly.
 */
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons.CardButtons;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Converters;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Exemplo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View;
using Solribex.Maquina.Trabalhos;
using Xunit;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Testes;

public class RelatoriosTestes
{
    /// <summary>The installation screen's report command opens the selection of the current work.</summary>
    internal static ApresentacaoSelecaoRelatorios AbrirSelecao(JanelaPrincipal janela)
    {
        // Precondition: the current screen is the installation screen, or this cast throws.
        var instalacao = (ModeloApresentacaoTelaSelecaoInstalacaoVeiculo)((Control)janela.TelaAtual!).DataContext!;
        instalacao.ComandoRelatorio.Execute(null);
        // Navigation takes effect only once the queued jobs run.
        Dispatcher.UIThread.RunJobs();
        return Assert.IsType<ApresentacaoSelecaoRelatorios>(janela.TelaAtual);
    }

    internal static string[] Textos(Control tela) =>
        tela.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible).Select(t => t.Text ?? "").ToArray();

    [AvaloniaFact]
    public void SelecaoMostraONomeEAbreCadaTelaDoMesmoTrabalho()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var selecao = AbrirSelecao(janela);
        Assert.Contains("Talhão 7 - Soja", Textos(selecao));
        // The cards are in visual order: indicators, map, alarms.
        var cartoes = selecao.GetVisualDescendants().OfType<VCardButton>().ToList();

        janela.Clicar(cartoes[0]);
        Assert.Equal("Talhão 7 - Soja", Assert.IsType<ApresentacaoRelatorioVeiculo>(janela.TelaAtual).ModeloApresentacao!.NomeTrabalho);
        janela.Voltar();
        // The map is not offered from this version's selection.
        Assert.False(cartoes[1].IsEnabled);
        // The disabled card ignores the click, and the selection stays current.
        janela.Clicar(cartoes[1]);
        Assert.Same(selecao, janela.TelaAtual);
        janela.Clicar(cartoes[2]);
        // The current work carries six alarms.
        Assert.Equal(6, Assert.IsType<ApresentacaoListaDeAlarmesVeiculoGuia>(janela.TelaAtual).ModeloApresentacao!.ListaAlarmesGuia.Count);
        janela.Voltar();
        Assert.Same(selecao, janela.TelaAtual);
        selecao.ModeloApresentacao!.ComandoVoltar.Execute(null);
        Assert.IsType<ApresentacaoTelaSelecaoInstalacaoVeiculo>(janela.TelaAtual);
    }

    [AvaloniaFact]
    public void RelatorioMostraTemposPorcentagensEEscondeItemZero()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var repositorio = janela.Servicos.GetRequiredService<RepositorioTrabalhos>();
        // Maximum speed is set to zero before opening, so its row must be hidden while average
        // speed stays shown.
        repositorio.Obter(repositorio.IdentidadeTrabalhoAtual)!.Relatorio.VelocidadeMaxima = 0;
        AbrirSelecao(janela).ModeloApresentacao!.ComandoIndicadores.Execute(null);
        Dispatcher.UIThread.RunJobs();
        var relatorio = Assert.IsType<ApresentacaoRelatorioVeiculo>(janela.TelaAtual);
        var modelo = relatorio.ModeloApresentacao!;

        // 19800 s worked, 3600 s moving, 2700 s stopped: 26100 s in all.
        Assert.Equal(19800d / 26100 * 100, modelo.PorcentagemTrabalhada, 6);
        // Worked: 19800 / 26100 × 100 ≈ 75.86, shown with one decimal as 75.9; the three shares
        // add up to 100.
        Assert.Equal(100, modelo.PorcentagemTrabalhada + modelo.PorcentagemEmTranslado + modelo.PorcentagemParado, 6);
        var textos = Textos(relatorio);
        // 19800 s reads 5h 30min and 3600 s reads 1h 00min, with minutes always in two digits.
        Assert.Contains("5h 30min", textos);
        Assert.Contains("1h 00min", textos);
        // Formatted with the current culture, as the screen does, so the check holds under any
        // culture.
        Assert.Contains((19800d / 26100 * 100).ToString("F1", CultureInfo.CurrentCulture), textos);
        Assert.Contains(StringsVeiculo.VelocidadeMedia, textos);
        Assert.DoesNotContain(StringsVeiculo.VelMaxima, textos);

        modelo.ComandoVoltar.Execute(null);
        Assert.IsType<ApresentacaoSelecaoRelatorios>(janela.TelaAtual);
    }

    [AvaloniaFact]
    public void MapaDesenhaATrilhaAproximaCentralizaERecoloreComALegenda()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var selecao = AbrirSelecao(janela);
        janela.Abrir(nameof(ApresentacaoMapa));
        Dispatcher.UIThread.RunJobs();
        var tela = Assert.IsType<ApresentacaoMapa>(janela.TelaAtual);
        var modelo = tela.ModeloApresentacao!;
        var mapa = tela.GetVisualDescendants().OfType<Mapa3DLightComponent>().Single();
        Assert.Same(mapa, modelo.Mapa);
        // The expected length is 4 × 110 + 3 × 12 = 476 m, and the map starts centred on (55, 18).
        Assert.Equal(4 * 110 + 3 * 12, modelo.Distancia, 6);
        Assert.Equal(new Point(55, 18), mapa.Centro);
        var ponto = new PontoTrilha(0, 0, 0, 12.5);
        // Under the starting legend of 10 to 20, this point with last value 12.5 is yellow.
        Assert.Equal(Brushes.Yellow, mapa.CorDoPonto(ponto));

        var botoes = tela.GetVisualDescendants().OfType<Button>().ToList();
        janela.Clicar(botoes.Single(b => b.Command == modelo.ZoomInCommand));
        // One zoom-in step gives 1.25.
        Assert.Equal(1.25, mapa.Zoom);
        // Converts the map's middle to window coordinates for the simulated mouse.
        var meio = mapa.TranslatePoint(new Point(mapa.Bounds.Width / 2, mapa.Bounds.Height / 2), janela)!.Value;
        janela.MouseDown(meio, MouseButton.Left);
        janela.MouseMove(meio + new Vector(50, 0));
        janela.MouseUp(meio + new Vector(50, 0), MouseButton.Left);
        // Dragging 50 px to the right moves the centre to a smaller X.
        Assert.True(mapa.Centro.X < 55);
        janela.Clicar(botoes.Single(b => b.Command == modelo.CentralizarViewCommand));
        Assert.Equal(new Point(55, 18), mapa.Centro);
        // Centring restores the centre but keeps the zoom.
        Assert.Equal(1.25, mapa.Zoom);

        var caixas = tela.GetVisualDescendants().OfType<FloatNumericTextBox>().ToList();
        // Text typed into each numeric box's inner TextBox feeds the model's legend minimum and
        // maximum.
        caixas[0].GetVisualDescendants().OfType<TextBox>().First().Text = "15";
        caixas[1].GetVisualDescendants().OfType<TextBox>().First().Text = "30";
        Assert.True(modelo.PodeAlterarLegenda);
        modelo.AlterarLegendaCommand.Execute(null);
        Assert.Equal((15, 30), (mapa.DistanciaMinima, mapa.DistanciaMaxima));
        // With the legend at 15 to 30, the same point turns green.
        Assert.Equal(Brushes.Green, mapa.CorDoPonto(ponto));
        // Once applied, the legend matches the map again, so it cannot be applied until something
        // changes.
        Assert.False(modelo.PodeAlterarLegenda);

        Assert.Equal(48, mapa.Pontos.Count);

        modelo.VoltarCommand.Execute(null);
        // Back returns to the same selection instance.
        Assert.Same(selecao, janela.TelaAtual);
    }

    [AvaloniaFact]
    public void PorcentagensDeTemposQueSomamZeroSaoZero()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var repositorio = janela.Servicos.GetRequiredService<RepositorioTrabalhos>();
        var parado = new Trabalho { Id = 99, Nome = "Sem horas" };
        // A work with no recorded times: each percentage must come out as zero, not as the result
        // of dividing by a zero total.
        repositorio.Trabalhos.Add(parado);
        var modelo = janela.Servicos.GetRequiredService<ModeloApresentacaoRelatorioVeiculo>();

        // Opened by identity on the model resolved from the container, with no screen involved.
        modelo.Abrir(parado.Identidade);

        Assert.Equal((0d, 0d, 0d), (modelo.PorcentagemTrabalhada, modelo.PorcentagemEmTranslado, modelo.PorcentagemParado));
    }

    /// <summary>Starting from the legend 10-20 cm the map uses: changed, and minimum below maximum.</summary>
    [AvaloniaTheory]
    [InlineData(10f, 20f, false)]
    [InlineData(5f, 20f, true)]
    [InlineData(20f, 20f, false)]
    public void LegendaSoPodeMudarQuandoMudouEMinimaFicaAbaixoDaMaxima(float minima, float maxima, bool pode)
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var modelo = janela.Servicos.GetRequiredService<ModeloApresentacaoMapa>();

        modelo.DistanciaMinima = minima;
        modelo.DistanciaMaxima = maxima;

        // Worked: 10 and 20 match the map's legend, so nothing changed; 5 and 20 changed and 5 <
        // 20; 20 and 20 changed but the minimum is not below the maximum.
        Assert.Equal(pode, modelo.PodeAlterarLegenda);
    }

    [AvaloniaTheory]
    [InlineData(3599d, "0h 59min")]
    [InlineData(-60d, "0h 00min")]
    [InlineData(null, "")]
    public void SegundosViramHorasEMinutos(object? segundos, string texto)
    {
        // 3599 s is truncated to 0h 59min rather than rounded up; negative seconds read 0h 00min,
        // and null gives "".
        Assert.Equal(texto, ConvertersGuia.SecondToHourToStringConverter.Convert(segundos, typeof(string), null, CultureInfo.InvariantCulture));
    }

    [AvaloniaTheory]
    [InlineData(0d, false)]
    [InlineData(-3f, true)]
    [InlineData("0", false)]
    public void ValorZeroEscondeOItem(object? valor, bool visivel)
    {
        // Zero hides and any other number shows, even -3f; the string "0" also gives false.
        Assert.Equal(visivel, ConvertersGuia.FloatToBoolConverter.Convert(valor, typeof(bool), null, CultureInfo.InvariantCulture));
    }

    [AvaloniaFact]
    public void CorViraPincelEOQueNaoECorNaoDaPincel()
    {
        var pincel = ConvertersGuia.ColorToIbrushConverter.Convert(Colors.Teal, typeof(IBrush), null, CultureInfo.InvariantCulture);
        Assert.Equal(Colors.Teal, Assert.IsAssignableFrom<ISolidColorBrush>(pincel).Color);
        // A string is not parsed, even when it holds a colour value: the converter returns null.
        Assert.Null(ConvertersGuia.ColorToIbrushConverter.Convert("#FF000000", typeof(IBrush), null, CultureInfo.InvariantCulture));
    }
}
