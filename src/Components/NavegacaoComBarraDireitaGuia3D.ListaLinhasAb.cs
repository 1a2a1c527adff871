/*
 * Builds, in code, the pieces of a list: a panel that stacks entries with a gap, and the look of
 * each entry. CriarPainel supplies the container and CriarItem a rounded dark box whose centered
 * text shows the entry; neither method reads its service-provider argument.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.ModuloGuia;
using Solribex.Maquina.Mensagens;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.Components;

public partial class NavegacaoComBarraDireitaGuia3D : UserControl<ModeloApresentacaoBarraDireitaGuia3D, Void, Void>, System.ComponentModel.INotifyPropertyChanged
{
    private partial class ModelosListaLinhasAb
    {
        public static object CriarPainel(System.IServiceProvider param)
        {
            StackPanel painel = new StackPanel();
            // Template priority lets a local value set on the panel still override this 7-unit
            // gap.
            painel.SetValue(StackPanel.SpacingProperty, 7.0, BindingPriority.Template);
            return painel;
        }

        public static object CriarItem(System.IServiceProvider param)
        {
            // The margin of -5 above and below shrinks each 50-tall box's layout slot to 40, so
            // with 7 spacing neighbours overlap by 3.
            Border border = new Border
            {
                Background = new ImmutableSolidColorBrush(0xFF323232u),
                CornerRadius = new CornerRadius(7.0, 7.0, 7.0, 7.0),
                Height = 50.0,
                Margin = new Thickness(-10.0, -5.0, -10.0, -5.0),
                Width = 560.0
            };

            TextBlock textBlock = new TextBlock
            {
                FontSize = 30.0,
                Foreground = new ImmutableSolidColorBrush(0xFFFFFFFFu),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            // With no path, the binding uses the entry's data context itself as the text.
            textBlock.Bind(TextBlock.TextProperty, new CompiledBindingExtension());

            border.Child = textBlock;
            return border;
        }
    }
}
