/*
 * Walks the menus as a user would, clicking labelled buttons and checking which screen is current.
 * Going back restores the same screen instance, which the tests check with Assert.Same rather than
 * by type. One option leaves the current screen in place and only hands a screen name to the host
 * through TelaExterna.
 */
using Avalonia.Headless.XUnit;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Gps;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.ModuloGuia;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Xunit;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Testes;

public class NavegacaoTestes
{
    [AvaloniaFact]
    public void TelaDeInstalacaoAbreOMenuDoVeiculoEOsRelatoriosDoTrabalhoAtual()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var instalacao = janela.TelaAtual;

        // On the first screen shown, "Voltar" has nowhere to go and the screen stays.
        janela.Clicar("Voltar");
        Assert.Same(instalacao, janela.TelaAtual);

        janela.Clicar("Configuração do veículo");
        Assert.IsType<ApresentacaoTelaSelecaoConfiguracaoVeiculo>(janela.TelaAtual);
        janela.Clicar("Voltar");
        Assert.Same(instalacao, janela.TelaAtual);

        janela.Clicar("Relatório");
        var selecao = Assert.IsType<ApresentacaoSelecaoRelatorios>(janela.TelaAtual);
        // The selection opens on the repository's current work, whose name it carries.
        Assert.Equal("Talhão 7 - Soja", ((ModeloApresentacaoSelecaoRelatorios)selecao.Modelo!).NomeTrabalho);
    }

    [AvaloniaFact]
    public void MenuDoVeiculoAbreCadaTelaEVoltarTrazOMenuDeVolta()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        janela.Clicar("Configuração do veículo");
        var menu = janela.TelaAtual;

        // Each pair is a menu label and the screen type it must open; "Voltar" must then bring
        // back the very same menu instance.
        foreach (var (texto, tipo) in new[]
                 {
                     ("Veículo", typeof(ApresentacaoConfiguracaoVeiculoVeiculo)),
                     ("Seções", typeof(ApresentacaoConfiguracaoSecaoVeiculo)),
                     ("Barra de luz", typeof(ApresentacaoConfiguracaoBarraDeLuzVeiculo)),
                     ("GPS", typeof(ApresentacaoTelaSelecaoConfiguracaoVeiculoGps)),
                 })
        {
            janela.Clicar(texto);
            Assert.IsType(tipo, janela.TelaAtual);
            janela.Clicar("Voltar");
            Assert.Same(menu, janela.TelaAtual);
        }
    }

    [AvaloniaFact]
    public void MenuDoGpsAbreAsInformacoesEPedeAoProgramaATelaDeDeslocamento()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        janela.Clicar("Configuração do veículo");
        janela.Clicar("GPS");
        var menuGps = janela.TelaAtual;

        janela.Clicar("Deslocamento lateral");
        // This option does not navigate inside the window: the host receives the screen name and
        // the GPS menu stays current.
        Assert.Equal("DeslocamentoHorizontal", janela.TelaExterna);
        Assert.Same(menuGps, janela.TelaAtual);

        janela.Clicar("Informação da antena");
        Assert.IsType<ApresentacaoConfiguracaoInformacoesGps>(janela.TelaAtual);
        // The information screen has no back button of its own: the host goes back.
        janela.Voltar();
        Assert.Same(menuGps, janela.TelaAtual);
        janela.Clicar("Voltar");
        // From the GPS menu, "Voltar" leads to the vehicle configuration menu.
        Assert.IsType<ApresentacaoTelaSelecaoConfiguracaoVeiculo>(janela.TelaAtual);
    }
}
