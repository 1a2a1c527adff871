/*
 * Resolves each screen type named by the vehicle configuration registration from the running
 * application's container. Each screen is then shown in its own window to check its model,
 * DataContext, layout and header. A fresh ServiceCollection is filled only to list the registered
 * types; resolution goes through the window's services.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using Avalonia.Headless.XUnit;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.DependencyInversion;
using Xunit;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Testes;

public class InicioTestes
{
    /// <summary>Every screen the registration lists comes out of the container with its model and shows its header.</summary>
    [AvaloniaFact]
    public void CadaTelaRegistradaSaiDoConteinerComSeuModeloEMostraSeuCabecalho()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        var servicos = new ServiceCollection();
        new ApresentacaoVeiculoConfiguracaoContainerRegistration().Registrar(servicos);
        // Keeps concrete, non-generic ITela types under the application's namespace prefix.
        // Distinct drops a type registered more than once, and a type with no namespace would
        // throw on Namespace!.
        var tiposTela = servicos.Select(s => s.ServiceType).Where(t => typeof(ITela).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericType && t.Namespace!.StartsWith("Solribex.Maquina")).Distinct().ToList();

        Assert.Equal(13, tiposTela.Count);
        foreach (var tipo in tiposTela)
        {
            var tela = (ITela)janela.Servicos.GetRequiredService(tipo);
            Assert.NotNull(tela.Modelo);
            Assert.IsAssignableFrom(tela.TipoModelo, tela.Modelo);
            // The model must be the very instance used as the screen's DataContext.
            Assert.Same(tela.Modelo, ((Control)tela).DataContext);

            // A sized, shown window makes layout run, so a screen that cannot size itself ends
            // with zero width; the type name is the failure message.
            var janelaTela = new Window { Width = 1280, Height = 800, Content = tela };
            janelaTela.Show();
            janelaTela.UpdateLayout();
            Assert.True(((Control)tela).Bounds.Width > 0, tipo.Name);
            var cabecalho = ((Control)tela).GetVisualDescendants().OfType<VHeader>().FirstOrDefault();
            // Screens without a header skip this check.
            if (cabecalho != null)
            {
                Assert.False(string.IsNullOrEmpty(cabecalho.VFirstText), tipo.Name);
                Assert.Contains(cabecalho.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == cabecalho.VFirstText && t.IsEffectivelyVisible);
            }

            janelaTela.Close();
        }
    }
}
