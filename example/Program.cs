/*
 * Parses the command line into the start screen, an optional extra screen and the data file path,
 * then starts Avalonia with App, which reads these static properties. Arguments are matched in any
 * order, and a later argument of the same kind replaces an earlier one.
 */
using System;
using System.IO;
using Avalonia;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Exemplo;

/// <summary>
/// Usage: Exemplo [TelaApresentacaoConfiguracaoGuia|TelaApresentacaoNavegacaoGuiaMapa3D] [ApresentacaoMapa|ApresentacaoConfiguracaoDadosMapaTrabalho] [dados.json]
/// </summary>
public static class Program
{
    public static TelasVeiculoGuia Tela { get; private set; } = TelasVeiculoGuia.TelaApresentacaoConfiguracaoGuia;

    /// <summary>A registered screen that no screen of the module leads to, opened over the first one.</summary>
    public static string? TelaSemMenu { get; private set; }

    public static string CaminhoDados { get; private set; } = Path.Combine(AppContext.BaseDirectory, "dados-exemplo.json");

    [STAThread]
    public static void Main(string[] args)
    {
        foreach (var argumento in args)
        {
            // Enum.TryParse also accepts numeric text, so an argument such as "1" selects a screen
            // rather than a data file.
            if (Enum.TryParse<TelasVeiculoGuia>(argumento, out var tela))
            {
                Tela = tela;
            }
            else if (argumento is nameof(ApresentacaoMapa) or nameof(ApresentacaoConfiguracaoDadosMapaTrabalho))
            {
                TelaSemMenu = argumento;
            }
            else
            {
                // Any other argument is taken as the data file and made absolute against the
                // current directory.
                CaminhoDados = Path.GetFullPath(argumento);
            }
        }

        BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
    }

    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UsePlatformDetect().LogToTrace();
}
