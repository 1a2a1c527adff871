/*
 * Builds one guide button for the right-hand bar. Its command, enabled state, visibility, text,
 * icon and icon and text sizing come from data bindings. Size, border, corner radius, colors and
 * alignments are fixed in code. The binding paths name no source, so whoever places the button
 * must give it a DataContext that exposes those properties.
 */
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components
{
    public partial class NavegacaoComBarraDireitaGuia3D : UserControl<
        ModeloApresentacaoBarraDireitaGuia3D,
        Void,
        Void>, INotifyPropertyChanged
    {
        /// <summary>
        /// Static, and creates a new button on each call, so every button gets its own bindings and
        /// brushes and no state is shared.
        /// </summary>
        private static VButton CriarBotaoGuia()
        {
            var botao = new VButton();

            // Each binding resolves against the button's DataContext, and stays unresolved until
            // one is set.
            botao.Bind(Button.CommandProperty, new Binding("Comando"));
            botao.Height = 120d;
            botao.Bind(InputElement.IsEnabledProperty, new Binding("IsEnabled"));
            botao.Bind(Visual.IsVisibleProperty, new Binding("Visivel"));
            botao.VBorderThickness = new Thickness(3d, 3d, 3d, 3d);
            botao.VCornerRadius = new CornerRadius(16d, 16d, 16d, 16d);
            botao.Bind(VButton.VFontSizeProperty, new Binding("TamanhoFonte"));
            botao.VIconNormalForeground = new ImmutableSolidColorBrush(0xFF43B6DBu);
            botao.Bind(VButton.VIconOneHeightProperty, new Binding("AlturaIcone"));
            botao.VIconOneHorizontalAlignment = HorizontalAlignment.Center;
            // MargemIcone and MargemTexto both go through the same converter before reaching the
            // Thickness-typed margin properties.
            botao.Bind(VButton.VIconOneMarginProperty, new Binding("MargemIcone")
            {
                Converter = ConvertersGuia.StringToThicknessConverter
            });
            botao.VIconOneVerticalAlignment = VerticalAlignment.Center;
            botao.Bind(VButton.VIconOneWidthProperty, new Binding("LarguraIcone"));
            botao.VIconPressedForeground = new ImmutableSolidColorBrush(0xFF101010u);
            // The normal and pressed states swap the same two color values between background and
            // foreground, while the border keeps one color in both states.
            botao.VNormalBackground = new ImmutableSolidColorBrush(0xFF101010u);
            botao.VNormalBorderBrush = new ImmutableSolidColorBrush(0xFF43B6DBu);
            botao.VNormalForeground = new ImmutableSolidColorBrush(0xFF43B6DBu);
            botao.Bind(VButton.VNormalIconOneProperty, new Binding("Icone")
            {
                Converter = ConvertersGuia.StringToGeometryConverter
            });
            botao.VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DBu);
            botao.VPressedBorderBrush = new ImmutableSolidColorBrush(0xFF43B6DBu);
            botao.VPressedForeground = new ImmutableSolidColorBrush(0xFF101010u);
            // Both icon states bind to Icone through the same converter, so pressing changes only
            // the colors and not the shape.
            botao.Bind(VButton.VPressedIconOneProperty, new Binding("Icone")
            {
                Converter = ConvertersGuia.StringToGeometryConverter
            });
            botao.Bind(VButton.VTextProperty, new Binding("Texto"));
            botao.VTextHorizontalAlignment = HorizontalAlignment.Center;
            botao.Bind(VButton.VTextMarginProperty, new Binding("MargemTexto")
            {
                Converter = ConvertersGuia.StringToThicknessConverter
            });
            botao.VTextVerticalAlignment = VerticalAlignment.Center;
            // Matches the height set earlier, giving a square 120 by 120 button.
            botao.Width = 120d;

            return botao;
        }
    }
}
