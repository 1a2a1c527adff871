using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Framework.Infraestrutura.ServiceLocatorUtil;
using Solribex.Maquina.Controlador;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.DependencyInversion;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;
using Solribex.Maquina.Dados;
using Solribex.Maquina.Trabalhos;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Exemplo;

/// <summary>
/// The host program's window: builds the container, shows a screen and makes the screen changes
/// the models ask for.
/// </summary>
public class JanelaPrincipal : Window, IServicoNavegacao
{
    private readonly Stack<Control> telas = new();
    private FileSystemWatcher? observador;
    private readonly ContentControl conteudo = new();
    private readonly TextBlock aviso = new() { Foreground = Brushes.Orange, FontSize = 18, Margin = new(8), IsVisible = false, HorizontalAlignment = HorizontalAlignment.Center };

    public JanelaPrincipal(string caminhoDados)
    {
        Title = "Veículo";
        Width = 1280;
        Height = 800;
        Background = Brushes.Black;
        var painel = new DockPanel();
        DockPanel.SetDock(aviso, Dock.Top);
        painel.Children.Add(aviso);
        painel.Children.Add(conteudo);
        Content = painel;
        // The Esc key is the program's back, also on the screens without a Voltar button.
        KeyDown += (_, e) => { if (e.Key == Avalonia.Input.Key.Escape) Voltar(); };

        var dados = DadosExemplo.Carregar(caminhoDados);
        var controlador = dados.CriarControlador();
        AcompanharDados(caminhoDados, controlador);
        var servicos = new ServiceCollection();
        servicos.AddSingleton(controlador);
        servicos.AddSingleton(dados.Trabalhos);
        servicos.AddSingleton<IServicoNavegacao>(this);
        new ModeloAplicacaoVeiculoContainerRegistration().Registrar(servicos);
        new ModeloApresentacaoVeiculoContainerRegistration().Registrar(servicos);
        new ApresentacaoVeiculoConfiguracaoContainerRegistration().Registrar(servicos);
        Servicos = servicos.BuildServiceProvider();
        ServiceLocator.Atual = Servicos;
    }

    public IServiceProvider Servicos { get; }

    /// <summary>The screen shown now.</summary>
    public Control? TelaAtual => telas.Count > 0 ? telas.Peek() : null;

    /// <summary>The name of the last screen asked for that belongs to the host program, not to this module.</summary>
    public string? TelaExterna { get; private set; }

    public static JanelaPrincipal Criar(TelasVeiculoGuia tela, string caminhoDados)
    {
        var janela = new JanelaPrincipal(caminhoDados);
        janela.Abrir(tela);
        return janela;
    }

    /// <summary>Opens the screen the TelasVeiculoGuia value names.</summary>
    public void Abrir(TelasVeiculoGuia tela)
    {
        switch (tela)
        {
            case TelasVeiculoGuia.TelaApresentacaoConfiguracaoGuia:
                Navegar<ModeloApresentacaoTelaSelecaoInstalacaoVeiculo>(Servicos.GetRequiredService<ControladorVeiculo>().TiposControlador);
                break;
            case TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa3D:
                Navegar<ModeloApresentacaoBarraDireitaGuia3D>();
                break;
            default:
                NavegarPorNome(tela.ToString());
                break;
        }
    }

    /// <summary>Opens, as the host program does, a registered screen that no screen of the module leads to.</summary>
    public void Abrir(string tela)
    {
        switch (tela)
        {
            case nameof(ApresentacaoMapa):
                Navegar<ModeloApresentacaoMapa>(Servicos.GetRequiredService<RepositorioTrabalhos>().IdentidadeTrabalhoAtual);
                break;
            case nameof(ApresentacaoConfiguracaoDadosMapaTrabalho):
                Navegar<ModeloApresentacaoConfiguracaoDadosMapaTrabalho>();
                break;
        }
    }

    public void Navegar<TModelo>(object? parametro = null)
    {
        var tela = (Control)Servicos.GetRequiredService<ITela<TModelo>>();
        ((ITela)tela).Abrir(parametro);
        telas.Push(tela);
        Mostrar();
    }

    /// <summary>This example only has the module's screens: shows a warning and stays on the current screen.</summary>
    public void NavegarPorNome(string nomeTela, object? parametro = null)
    {
        TelaExterna = nomeTela;
        aviso.Text = $"A tela \"{nomeTela}\" é do programa principal e não está neste exemplo.";
        aviso.IsVisible = true;
    }

    /// <summary>Returns to the previous screen, with its state; on the first screen, stays there.</summary>
    public void Voltar()
    {
        if (telas.Count > 1)
        {
            telas.Pop();
            Mostrar();
        }
    }

    /// <summary>
    /// The data file stands in for the link to the controller: when it is saved again, the position,
    /// the GPS status and the connection it holds reach the controller.
    /// </summary>
    private void AcompanharDados(string caminho, ControladorVeiculo controlador)
    {
        observador = new FileSystemWatcher(Path.GetDirectoryName(caminho)!, Path.GetFileName(caminho)) { EnableRaisingEvents = true };
        observador.Changed += (_, _) => Dispatcher.UIThread.Post(() =>
        {
            try
            {
                var lido = DadosExemplo.Carregar(caminho).Controlador;
                controlador.Posicao = lido.Posicao;
                controlador.StatusControlador = lido.Status;
                controlador.Conectado = lido.Conectado;
            }
            catch (Exception erro) when (erro is IOException or JsonException)
            {
                // The file is still being written: the next change notice reads it whole.
            }
        });
    }

    private void Mostrar()
    {
        aviso.IsVisible = false;
        conteudo.Content = telas.Peek();
    }
}
