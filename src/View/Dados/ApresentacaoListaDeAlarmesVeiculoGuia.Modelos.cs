/*
 * Supplies the visual pieces for an alarm list view. InitializeComponentExperimental fills a
 * control instance either through a replaceable static delegate or through Avalonia's XAML loader.
 * The nested ModelosListaDeAlarmes holds factory methods that take an IServiceProvider, which none
 * of them use, and return an object. Some return parsed StreamGeometry for the paging and sort
 * icons. One returns a text block bound to its own data context, and others return bordered header
 * cells bound to named label properties. All three header factories go through CriarCabecalho and
 * differ only in the property name they pass for the binding path.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados;

public partial class ApresentacaoListaDeAlarmesVeiculoGuia
    : Solribex.Apresentacao.Avalonia.Preview.UserControl<
        Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados.ModeloApresentacaoListaDeAlarmesVeiculoGuia,
        Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados.IdentidadeTrabalho,
        Void>
{
    /// <summary>
    /// Because this field is static, setting it affects every instance initialized afterwards, not
    /// just one control. Leaving it null keeps the normal XAML load.
    /// </summary>
    private static System.Action<ApresentacaoListaDeAlarmesVeiculoGuia>? populacaoSubstituta;
    /// <summary>
    /// Bound once to AvaloniaXamlLoader.Load when the type initializes, and readonly, so unlike
    /// populacaoSubstituta it cannot be swapped at run time.
    /// </summary>
    private static readonly System.Action<System.IServiceProvider, ApresentacaoListaDeAlarmesVeiculoGuia> carregarXaml = global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load;

    private static void InitializeComponentExperimental(ApresentacaoListaDeAlarmesVeiculoGuia target)
    {
        // populacaoSubstituta, when set, replaces the normal XAML population entirely;
        // carregarXaml runs only when populacaoSubstituta is null.
        if (populacaoSubstituta is { } action)
        {
            action.Invoke(target);
        }
        else
        {
            // The root service provider is created with a null parent, so carregarXaml gets no
            // outer provider to resolve services from.
            carregarXaml(global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.CreateRootServiceProviderV3(null), target);
        }
    }
#nullable disable
    private partial class ModelosListaDeAlarmes
    {
        /// <summary>
        /// Double chevron pointing left; CriarUltimaPag is its mirror pointing right.
        /// </summary>
        public static System.Object CriarPrimeiraPag(System.IServiceProvider sp)
        {
            // Parse builds a new StreamGeometry on each call, so each caller receives its own
            // geometry instance rather than a shared one.
            return global::Avalonia.Media.StreamGeometry.Parse(
                "M5.41602 13.9927L15.3184 4.09033C16.0801 3.38721 16.0801 2.15674 15.3184 1.45361C14.6152 0.691895 13.3848 0.691895 12.6816 1.45361L1.43164 12.7036C0.669922 13.4067 0.669922 14.6372 1.43164 15.3403L12.6816 26.5903C13.0332 26.9419 13.502 27.1177 14.0293 27.1177C14.498 27.1177 14.9668 26.9419 15.3184 26.5903C16.0801 25.8872 16.0801 24.6567 15.3184 23.9536L5.41602 13.9927ZM16.666 13.9927L26.5684 4.09033C27.3301 3.38721 27.3301 2.15674 26.5684 1.45361C25.8652 0.691895 24.6348 0.691895 23.9316 1.45361L12.6816 12.7036C11.9199 13.4067 11.9199 14.6372 12.6816 15.3403L23.9316 26.5903C24.2832 26.9419 24.752 27.1177 25.2793 27.1177C25.748 27.1177 26.2168 26.9419 26.5684 26.5903C27.3301 25.8872 27.3301 24.6567 26.5684 23.9536L16.666 13.9927Z");
        }

        /// <summary>
        /// Single chevron pointing left; CriarProximaPag is its mirror pointing right.
        /// </summary>
        public static System.Object CriarPagAnterior(System.IServiceProvider sp)
        {
            return global::Avalonia.Media.StreamGeometry.Parse(
                "M13.6543 27.1177C13.127 27.1177 12.6582 26.9419 12.3066 26.5903L1.05664 15.3403C0.294922 14.6372 0.294922 13.4067 1.05664 12.7036L12.3066 1.45361C13.0098 0.691895 14.2402 0.691895 14.9434 1.45361C15.7051 2.15674 15.7051 3.38721 14.9434 4.09033L5.04102 13.9927L14.9434 23.9536C15.7051 24.6567 15.7051 25.8872 14.9434 26.5903C14.5918 26.9419 14.123 27.1177 13.6543 27.1177Z");
        }

        public static System.Object CriarProximaPag(System.IServiceProvider sp)
        {
            return global::Avalonia.Media.StreamGeometry.Parse(
                "M2.4043 27.1177C1.87695 27.1177 1.4082 26.9419 1.05664 26.5903C0.294922 25.8872 0.294922 24.6567 1.05664 23.9536L10.959 13.9927L1.05664 4.09033C0.294922 3.38721 0.294922 2.15674 1.05664 1.45361C1.75977 0.691895 2.99023 0.691895 3.69336 1.45361L14.9434 12.7036C15.7051 13.4067 15.7051 14.6372 14.9434 15.3403L3.69336 26.5903C3.3418 26.9419 2.87305 27.1177 2.4043 27.1177Z");
        }

        public static System.Object CriarUltimaPag(System.IServiceProvider sp)
        {
            return global::Avalonia.Media.StreamGeometry.Parse(
                "M15.3184 12.7036L4.06836 1.45361C3.36523 0.691895 2.13477 0.691895 1.43164 1.45361C0.669922 2.15674 0.669922 3.38721 1.43164 4.09033L11.334 13.9927L1.43164 23.9536C0.669922 24.6567 0.669922 25.8872 1.43164 26.5903C1.7832 26.9419 2.25195 27.1177 2.7793 27.1177C3.24805 27.1177 3.7168 26.9419 4.06836 26.5903L15.3184 15.3403C16.0801 14.6372 16.0801 13.4067 15.3184 12.7036ZM26.5684 12.7036L15.3184 1.45361C14.6152 0.691895 13.3848 0.691895 12.6816 1.45361C11.9199 2.15674 11.9199 3.38721 12.6816 4.09033L22.584 13.9927L12.6816 23.9536C11.9199 24.6567 11.9199 25.8872 12.6816 26.5903C13.0332 26.9419 13.502 27.1177 14.0293 27.1177C14.498 27.1177 14.9668 26.9419 15.3184 26.5903L26.5684 15.3403C27.3301 14.6372 27.3301 13.4067 26.5684 12.7036Z");
        }

        /// <summary>
        /// Upward triangle 7 units wide and 8 tall, with its base along y=8 and its apex at
        /// (3.5,0). It pairs with CriarDescendingIcon to show the two sort directions.
        /// </summary>
        public static System.Object CriarAscendingIcon(System.IServiceProvider sp)
        {
            return global::Avalonia.Media.StreamGeometry.Parse(@"M0,8 L7,8 L3.5,0 Z");
        }

        public static System.Object CriarDescendingIcon(System.IServiceProvider sp)
        {
            // Downward triangle, the vertical mirror of CriarAscendingIcon: base along y=0, apex at
            // (3.5,8).
            return global::Avalonia.Media.StreamGeometry.Parse(@"M0,0 L7,0 L3.5,8 Z");
        }

        /// <summary>
        /// Builds the cell content for one list item: a 22-point text block whose text comes from
        /// the item it is bound to.
        /// </summary>
        public static System.Object CriarItemTexto(System.IServiceProvider sp)
        {
            var textBlock = new global::Avalonia.Controls.TextBlock();
            textBlock.FontSize = 22d;
            textBlock.Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295);
            // A Binding with no path binds Text to the DataContext itself, so each item shows its
            // own value as text instead of one of its properties.
            textBlock.Bind(global::Avalonia.Controls.TextBlock.TextProperty, new global::Avalonia.Data.Binding());
            return textBlock;
        }

        public static System.Object CriarCabecalhoTempo(System.IServiceProvider sp)
        {
            // Each header factory differs only in the property name it hands to CriarCabecalho.
            // Adding a column header means adding another one-line factory with a new name.
            return CriarCabecalho("TextoRotuloTempo");
        }

        public static System.Object CriarCabecalhoCodigo(System.IServiceProvider sp)
        {
            return CriarCabecalho("TextoRotuloCodigo");
        }

        public static System.Object CriarCabecalhoDescricao(System.IServiceProvider sp)
        {
            return CriarCabecalho("TextoRotuloDescricao");
        }

        /// <summary>
        /// Returns a Border with a 1-unit outline on all four sides and a fixed height of 75,
        /// holding a centred 24-point text block. It is shared by every header factory.
        /// </summary>
        private static global::Avalonia.Controls.Border CriarCabecalho(string propriedadeTexto)
        {
            var border = new global::Avalonia.Controls.Border();
            border.BorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295);
            border.BorderThickness = new global::Avalonia.Thickness(1, 1, 1, 1);
            border.Height = 75;

            var textBlock = new global::Avalonia.Controls.TextBlock();
            // The text block is attached as the border's child before its own properties are set.
            // The order is harmless because every later setting goes to the same instance.
            border.Child = textBlock;
            textBlock.FontSize = 24d;
            textBlock.Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295);
            textBlock.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
            // The binding path is resolved against the text block's DataContext, so
            // propriedadeTexto must name a property on the object that serves as the header's data
            // context. For example, "TextoRotuloTempo" shows that property's value in the time
            // column header.
            textBlock.Bind(global::Avalonia.Controls.TextBlock.TextProperty, new global::Avalonia.Data.Binding(propriedadeTexto));
            textBlock.VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;

            return border;
        }
    }
#nullable restore
}
