using System.IO;
using Avalonia;
using Avalonia.Headless;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Exemplo;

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
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        return janela;
    }
}
