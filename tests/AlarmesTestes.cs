/*
 * Tests the alarm list screen of the example application, run headless. Each test opens a fresh
 * host window and reaches the list through the report selection screen's alarm command. It then
 * acts through the model's commands, the type combo box, the page buttons and the grid headers,
 * and checks the model's page, count and filter state along with what the screen draws. Priority
 * cells are compared with the shared priority converters, and one theory fixes those converters'
 * colours for four priority values.
 */
using System.Globalization;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Converters;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Views.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Exemplo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Trabalhos.Dados;
using Xunit;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Testes;

public class AlarmesTestes
{
    /// <summary>The example work's alarm list, opened from its report selection: 14 alarms, 6 a page.</summary>
    private static ApresentacaoListaDeAlarmesVeiculoGuia AbrirLista(JanelaPrincipal janela)
    {
        // RunJobs drains the queued dispatcher work, so the navigation has finished before
        // TelaAtual is read; IsType both asserts the screen's type and casts to it.
        RelatoriosTestes.AbrirSelecao(janela).ModeloApresentacao!.ComandoAlarmes.Execute(null);
        Dispatcher.UIThread.RunJobs();
        return Assert.IsType<ApresentacaoListaDeAlarmesVeiculoGuia>(janela.TelaAtual);
    }

    /// <summary>
    /// Joins the non-blank Runs of the one TextBlock under StackPanelPagina with single spaces, so
    /// the page line compares as "Page 1 of 3" whatever whitespace runs sit between its parts;
    /// Single throws if that panel ever holds more than one TextBlock.
    /// </summary>
    private static string TextoPagina(Control tela) =>
        string.Join(" ", tela.FindControl<StackPanel>("StackPanelPagina")!.GetVisualDescendants().OfType<TextBlock>().Single()
            .Inlines!.OfType<Run>().Select(r => r.Text).Where(t => !string.IsNullOrWhiteSpace(t)));

    [AvaloniaFact]
    public void EscolherUmTipoFiltraARecomecaNaPrimeiraPagina()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var tela = AbrirLista(janela);
        var modelo = tela.ModeloApresentacao!;
        var combo = tela.FindControl<ComboBox>("ComboBoxTipoAlarme")!;
        // The "all types" entry comes first, then one entry per alarm type.
        Assert.Equal(new[] { StringsVeiculo.TodosOsTipos, "Velocidade", "GPS", "Seções" }, modelo.Opcoes);

        // Going to the last page first makes the reset visible: choosing a type must bring the
        // list back to page 1, with the 14 alarms still giving 3 pages (6, 6 and 2).
        modelo.UltimaPaginaAlarmesCommand.Execute(null);
        combo.SelectedItem = StringsVeiculo.TodosOsTipos;
        Assert.Equal((1, 3), (modelo.PaginaAtual, modelo.TotalPaginaAlarmesGuia));

        combo.SelectedItem = "GPS";
        Assert.Equal("GPS", modelo.TipoAlarmeSelected);
        // All 6 GPS alarms fit one page, so the filtered list is page 1 of 1 and holds only GPS
        // entries.
        Assert.Equal(6, modelo.ListaAlarmesGuia.Count(a => a.Tipo == "GPS"));
        Assert.Equal((6, 1, 1), (modelo.ListaAlarmesGuia.Count, modelo.PaginaAtual, modelo.TotalPaginaAlarmesGuia));
    }

    [AvaloniaFact]
    public void BotoesDePaginaMostramOutraPagina()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var tela = AbrirLista(janela);
        var modelo = tela.ModeloApresentacao!;
        // Copies the first page's items so they can still be compared after the list changes page.
        var primeira = modelo.ListaAlarmesGuia.ToList();
        Assert.Equal($"{StringsVeiculo.Page} 1 {StringsVeiculo.of} 3", TextoPagina(tela));
        // The grid's height fits the whole page.
        Assert.Equal(ModeloApresentacaoListaDeAlarmesVeiculoGuia.AlarmesPorPagina, tela.GetVisualDescendants().OfType<DataGridRow>().Count(r => r.IsVisible));

        // The next-page button is found by its bound command and clicked through the window's
        // input, so the binding is tested and not only the command.
        janela.Clicar(tela.GetVisualDescendants().OfType<VButton>().Single(b => b.Command == modelo.ProximaPaginaAlarmesCommand));

        Assert.Equal($"{StringsVeiculo.Page} 2 {StringsVeiculo.of} 3", TextoPagina(tela));
        Assert.Equal(ModeloApresentacaoListaDeAlarmesVeiculoGuia.AlarmesPorPagina, modelo.ListaAlarmesGuia.Count);
        // Intersect uses the alarms' equality; an empty result means page 2 repeats none of page
        // 1.
        Assert.Empty(modelo.ListaAlarmesGuia.Intersect(primeira));
    }

    /// <summary>Each column sorts by the name of an alarm property; the order covers every page and starts on the first.</summary>
    [AvaloniaFact]
    public void CabecalhoOrdenaTodosOsAlarmesEInverteNoSegundoClique()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var tela = AbrirLista(janela);
        var modelo = tela.ModeloApresentacao!;
        // GetProperty returns null when a column's SortMemberPath names no property of AlarmeGuia,
        // which fails the test.
        Assert.All(tela.GetVisualDescendants().OfType<DataGrid>().Single().Columns, c => Assert.NotNull(typeof(AlarmeGuia).GetProperty(c.SortMemberPath)));
        var cabecalho = tela.GetVisualDescendants().OfType<DataGridColumnHeader>().Single(c => Equals(c.Content, StringsVeiculo.Prioridade));
        // Moving to page 2 before sorting shows that a sort sends the list back to page 1.
        modelo.ProximaPaginaAlarmesCommand.Execute(null);

        janela.Clicar(cabecalho);
        Assert.Equal(1, modelo.PaginaAtual);
        var prioridades = modelo.ListaAlarmesGuia.Select(a => a.Prioridade).ToList();
        modelo.ProximaPaginaAlarmesCommand.Execute(null);
        prioridades.AddRange(modelo.ListaAlarmesGuia.Select(a => a.Prioridade));
        modelo.ProximaPaginaAlarmesCommand.Execute(null);
        prioridades.AddRange(modelo.ListaAlarmesGuia.Select(a => a.Prioridade));
        // Reads all three pages (6 + 6 + 2 = 14) and requires the priorities to ascend across
        // them, so the sort orders every alarm and not only the visible page.
        Assert.Equal(14, prioridades.Count);
        Assert.Equal(prioridades.Order(), prioridades);

        janela.Clicar(cabecalho);
        Assert.Equal(1, modelo.PaginaAtual);
        // The second click reverses the order, so the full first page holds only priority 3; this
        // needs at least six priority-3 alarms in the example data.
        Assert.All(modelo.ListaAlarmesGuia, a => Assert.Equal(3, a.Prioridade));
    }

    [AvaloniaFact]
    public void CelulaDePrioridadeMostraAPrioridadeEmSuasCores()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var tela = AbrirLista(janela);

        var celulas = tela.GetVisualDescendants().OfType<ApresentacaoAnimacaoPrioridadeAlarmeVeiculoGuia>().ToList();

        // There is one priority cell for each row of the full first page.
        Assert.Equal(ModeloApresentacaoListaDeAlarmesVeiculoGuia.AlarmesPorPagina, celulas.Count);
        Assert.All(celulas, celula =>
        {
            // The cell's DataContext is the priority number itself, not the alarm.
            var prioridade = (int)celula.DataContext!;
            var texto = celula.FindControl<TextBlock>("TextoPrioridade")!;
            Assert.Equal(prioridade.ToString(), texto.Text);
            // The text's foreground and the background of its parent Border must equal what the
            // priority converters give for that number.
            Assert.Equal(ConvertersGuia.PrioridadeToForegroundConverter.Convert(prioridade, typeof(IBrush), null, CultureInfo.InvariantCulture), texto.Foreground);
            Assert.Equal(ConvertersGuia.PrioridadeToBackgroundConverter.Convert(prioridade, typeof(IBrush), null, CultureInfo.InvariantCulture), ((Border)texto.Parent!).Background);
        });
    }

    [AvaloniaFact]
    public void VoltarLevaASelecaoDeRelatorios()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var tela = AbrirLista(janela);

        janela.Clicar(tela.GetVisualDescendants().OfType<VButton>().Single(b => b.Command == tela.ModeloApresentacao!.VoltarPaginaAnteriorCommand));

        Assert.IsType<ApresentacaoSelecaoRelatorios>(janela.TelaAtual);
    }

    [AvaloniaFact]
    public void PaginasNaoPassamDaPrimeiraNemDaUltima()
    {
        var modelo = AbrirLista(AplicacaoTeste.AbrirJanela()).ModeloApresentacao!;

        modelo.AnteriorPaginaAlarmesCommand.Execute(null);
        Assert.Equal(1, modelo.PaginaAtual);
        modelo.UltimaPaginaAlarmesCommand.Execute(null);
        modelo.ProximaPaginaAlarmesCommand.Execute(null);
        // Next on the last page stays on page 3, which holds the 2 alarms left over after two full
        // pages.
        Assert.Equal((3, 2), (modelo.PaginaAtual, modelo.ListaAlarmesGuia.Count));
    }

    [AvaloniaFact]
    public void FiltroSemAlarmesDeixaListaVaziaSemPaginas()
    {
        var modelo = AbrirLista(AplicacaoTeste.AbrirJanela()).ModeloApresentacao!;

        // "Motor" is not among Opcoes and no example alarm has that type; it is set on the model
        // directly, without the combo box.
        modelo.TipoAlarmeSelected = "Motor";
        // Paging an empty result must not move off page 0: both the page and the page count stay
        // 0.
        modelo.ProximaPaginaAlarmesCommand.Execute(null);

        Assert.Empty(modelo.ListaAlarmesGuia);
        Assert.Equal((0, 0), (modelo.PaginaAtual, modelo.TotalPaginaAlarmesGuia));
    }

    [AvaloniaTheory]
    [InlineData(1, "#FFDBFAA8", "#FF3B5B10")]
    [InlineData(2, "#FFFFEDB2", "#FFB13F00")]
    [InlineData(3, "#FFFF575D", "#FFFFFFFF")]
    [InlineData(0, "#00FFFFFF", "#FFFFFFFF")]
    public void PrioridadeDaCoresDeFundoETexto(int prioridade, string fundo, string texto)
    {
        var cultura = CultureInfo.InvariantCulture;
        // The converters' results are cast to ISolidColorBrush to read their Color; a brush of
        // another kind would throw InvalidCastException.
        Assert.Equal(Color.Parse(fundo), ((ISolidColorBrush)ConvertersGuia.PrioridadeToBackgroundConverter.Convert(prioridade, typeof(IBrush), null, cultura)!).Color);
        Assert.Equal(Color.Parse(texto), ((ISolidColorBrush)ConvertersGuia.PrioridadeToForegroundConverter.Convert(prioridade, typeof(IBrush), null, cultura)!).Color);
    }
}
