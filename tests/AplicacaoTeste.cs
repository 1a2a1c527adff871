using System.IO;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Exemplo;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
[assembly: AvaloniaTestApplication(typeof(Solribex.Maquina.Controladores.Apresentacao.Veiculo.Testes.AplicacaoTeste))]

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Testes;

/// <summary>Runs the example's application headless; each test opens the host window itself.</summary>
public static class AplicacaoTeste
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = true });

    /// <summary>The host window over a fresh copy of the example's data, shown and laid out.</summary>
    public static JanelaPrincipal AbrirJanela(TelasVeiculoGuia tela = TelasVeiculoGuia.TelaApresentacaoConfiguracaoGuia, string? caminhoDados = null)
    {
        var janela = JanelaPrincipal.Criar(tela, caminhoDados ?? Path.Combine(System.AppContext.BaseDirectory, "dados-exemplo.json"));
        janela.Show();
        Dispatcher.UIThread.RunJobs();
        return janela;
    }

    /// <summary>Clicks, through the window's input, the button of the current screen that shows this text.</summary>
    public static void Clicar(this JanelaPrincipal janela, string texto)
    {
        janela.UpdateLayout();
        janela.Clicar(janela.TelaAtual!.GetVisualDescendants().OfType<Button>()
            .First(b => b.IsEffectivelyVisible && b.GetVisualDescendants().OfType<TextBlock>().Any(t => t.Text == texto)));
    }

    /// <summary>A left click in the middle of the control, as the window receives it.</summary>
    public static void Clicar(this TopLevel janela, Control controle)
    {
        janela.UpdateLayout();
        var centro = controle.TranslatePoint(new Point(controle.Bounds.Width / 2, controle.Bounds.Height / 2), janela)!.Value;
        janela.MouseDown(centro, MouseButton.Left);
        janela.MouseUp(centro, MouseButton.Left);
        Dispatcher.UIThread.RunJobs();
    }
}
