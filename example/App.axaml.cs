/*
 * Loads the application's XAML and, for a desktop lifetime, creates the window from the options
 * Program parsed and makes it the main window.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Exemplo;

public class App : Application
{
    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var janela = JanelaPrincipal.Criar(Program.Tela, Program.CaminhoDados);
            // The extra screen is opened after the start screen, so Back returns to the start
            // screen.
            if (Program.TelaSemMenu != null)
            {
                janela.Abrir(Program.TelaSemMenu);
            }

            desktop.MainWindow = janela;
        }

        base.OnFrameworkInitializationCompleted();
    }
}
