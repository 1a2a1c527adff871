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
            desktop.MainWindow = JanelaPrincipal.Criar(Program.Tela, Program.CaminhoDados);
        }

        base.OnFrameworkInitializationCompleted();
    }
}
