/*
 * Tests converters and small pieces in isolation. Each converter is bound on a fresh control whose
 * DataContext or Source is a plain object, and the target property is read right after binding.
 * Modo has no change notification, so its values are read when the binding is made and are written
 * back only through a two-way binding. Reflection checks the image resources, and one screen is
 * opened by name to exercise its expander.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Headless.XUnit;
using Avalonia.Layout;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Aplicativo.ResourcesGuia;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Converters;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Xunit;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Testes;

public class PartesMenoresTestes
{
    private class Modo
    {
        public int? Valor { get; set; }
        public object? Primeiro { get; set; }
        public object? Segundo { get; set; }
    }

    [AvaloniaTheory]
    [InlineData(2, true)]
    [InlineData(1, false)]
    public void BoolGroupButtonConverterMarcaOBotaoDoModoEGravaSeuNumeroAoSerMarcado(int valor, bool marcado)
    {
        var modo = new Modo { Valor = valor };
        var botao = new ToggleButton { DataContext = modo };
        // The parameter "2" is this button's number in its group: a bound 2 checks it and a bound
        // 1 leaves it unchecked.
        botao.Bind(ToggleButton.IsCheckedProperty, new Binding(nameof(Modo.Valor)) { Converter = new BoolGroupButtonConverter(), ConverterParameter = "2", Mode = BindingMode.TwoWay });

        Assert.Equal(marcado, botao.IsChecked);
        botao.IsChecked = true;
        // Checking the button writes the parameter back to the source as the int 2.
        Assert.Equal(2, modo.Valor);
        // Another button of the group chosen: this one is unchecked and leaves the mode alone.
        botao.IsChecked = false;
        Assert.Equal(2, modo.Valor);
    }

    [AvaloniaTheory]
    [InlineData(true, false, true)]
    [InlineData(false, false, false)]
    public void BooleanOrMultiConverterMostraQuandoAlgumValorEVerdadeiro(object? primeiro, object? segundo, bool visivel)
    {
        // The values arrive boxed as object; true with false gives visible, and two false values
        // give hidden.
        var borda = new Border { DataContext = new Modo { Primeiro = primeiro, Segundo = segundo } };
        borda.Bind(Visual.IsVisibleProperty, new MultiBinding
        {
            Converter = new BooleanOrMultiConverter(),
            Bindings = { new Binding(nameof(Modo.Primeiro)), new Binding(nameof(Modo.Segundo)) },
        });

        Assert.Equal(visivel, borda.IsVisible);
    }

    [AvaloniaFact]
    public void ItemMarginConverterTiraAMargemSoDaUltimaSecao()
    {
        var secoes = new ObservableCollection<ConfiguracaoSecao> { new(), new() };
        // Builds a throwaway Border whose Margin is bound to the item and the collection; a
        // binding with only Source yields that object itself.
        Thickness Margem(object item, object colecao)
        {
            var borda = new Border();
            borda.Bind(Layoutable.MarginProperty, new MultiBinding
            {
                Converter = new ItemMarginConverter(),
                Bindings = { new Binding { Source = item }, new Binding { Source = colecao } },
            });
            return borda.Margin;
        }

        // Worked: the first of two sections gets 8 left and right, and the last gets none. A new
        // section outside the collection is not the last one, so it keeps the margin. A value that
        // is not a section gets none.
        Assert.Equal(new Thickness(8, 0, 8, 0), Margem(secoes[0], secoes));
        Assert.Equal(new Thickness(0), Margem(secoes[1], secoes));
        Assert.Equal(new Thickness(8, 0, 8, 0), Margem(new ConfiguracaoSecao(), secoes));
        Assert.Equal(new Thickness(0), Margem("outro", secoes));
    }

    [Fact]
    public void CadaImagemDeResourcesGuiaDevolveOsBytesDeUmPng()
    {
        // Counts the public static byte[] properties; the 52 must change when images are added or
        // removed.
        var imagens = typeof(ResourcesGuia).GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(byte[])).ToList();

        Assert.Equal(52, imagens.Count);
        // Each image must start with the first four bytes of the PNG file signature.
        Assert.All(imagens, p => Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, ((byte[])p.GetValue(null)!).Take(4)));
    }

    [AvaloniaFact]
    public void TelaDoMapaDoTrabalhoMostraOTituloEAbreOExpansorComSeusTresBotoes()
    {
        var janela = AplicacaoTeste.AbrirJanela();
        janela.Abrir(nameof(ApresentacaoConfiguracaoDadosMapaTrabalho));
        var tela = Assert.IsType<ApresentacaoConfiguracaoDadosMapaTrabalho>(janela.TelaAtual);
        // Layout makes the expander's template, toggle and content exist in the visual tree.
        janela.UpdateLayout();
        var expansor = tela.GetVisualDescendants().OfType<ButtonContentExpander>().Single();
        // Toggle buttons are excluded, so only effectively visible content buttons count: none
        // while collapsed and three once expanded.
        Button[] Botoes() => expansor.GetVisualDescendants().OfType<Button>().Where(b => b is not ToggleButton && b.IsEffectivelyVisible).ToArray();

        Assert.Contains(tela.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "Mapa do trabalho" && t.IsEffectivelyVisible);
        Assert.Empty(Botoes());

        var alternar = expansor.GetVisualDescendants().OfType<ToggleButton>().Single();
        janela.Clicar(alternar);
        janela.UpdateLayout();

        Assert.True(expansor.IsExpanded);
        Assert.Equal(3, Botoes().Length);
    }
}
