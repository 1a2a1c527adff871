/*
 * Builds, in code, the visual template that a DataGrid column header uses, as an alternative to
 * declaring it in markup. The template lambda runs once per header and creates a Border root, a
 * two-column Grid, a ContentPresenter for the header content and a hidden sort-icon Path. Most
 * visual properties are template bindings, so they follow the header's own Background, Foreground,
 * FontSize, border and alignment values. Each named part is registered in the template's name
 * scope so that lookups by those PART_ names resolve to these instances.
 */
using Avalonia;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Veiculo.Configuracao.Dados;
using Path = Avalonia.Controls.Shapes.Path;

namespace Solribex.Maquina.Controladores.Apresentacao.Veiculo.Configuracao.View.Dados
{
    public partial class ApresentacaoListaDeAlarmesVeiculoGuia : UserControl<ModeloApresentacaoListaDeAlarmesVeiculoGuia, IdentidadeTrabalho, Void>
    {
        /// <summary>
        /// Returns a fresh template object on each call. Headers that share one returned template
        /// still get separate visual trees, because the lambda runs for each templated header.
        /// </summary>
        internal static IControlTemplate CriarModeloCabecalhoDeColuna()
        {
            return new FuncControlTemplate<DataGridColumnHeader>((cabecalho, escopo) =>
            {
                var borda = new Border();
                // The border takes the header's background, brush and thickness, so styling the
                // header restyles its outer frame.
                borda.Bind(Border.BackgroundProperty, new TemplateBinding(TemplatedControl.BackgroundProperty));
                borda.Bind(Border.BorderBrushProperty, new TemplateBinding(TemplatedControl.BorderBrushProperty));
                borda.Bind(Border.BorderThicknessProperty, new TemplateBinding(TemplatedControl.BorderThicknessProperty));
                borda.Bind(Layoutable.HeightProperty, new TemplateBinding(Layoutable.HeightProperty));

                // The star widths split the header's width 85/15; for a 200 px header, column 0
                // gets 170 px and column 1 gets 30 px.
                var raiz = new Grid
                {
                    Name = "PART_ColumnHeaderRoot",
                    ColumnDefinitions = new ColumnDefinitions("0.85*,0.15*")
                };
                escopo.Register("PART_ColumnHeaderRoot", raiz);
                borda.Child = raiz;

                var apresentador = new ContentPresenter
                {
                    Name = "PART_ContentPresenter"
                };
                apresentador.Bind(ContentPresenter.ContentProperty, new TemplateBinding(ContentControl.ContentProperty));
                apresentador.Bind(ContentPresenter.FontSizeProperty, new TemplateBinding(TemplatedControl.FontSizeProperty));
                apresentador.Bind(ContentPresenter.ForegroundProperty, new TemplateBinding(TemplatedControl.ForegroundProperty));
                Grid.SetColumn(apresentador, 0);
                // Spanning both columns lets the content use the full header width, so it can
                // overlap the icon column.
                Grid.SetColumnSpan(apresentador, 2);
                apresentador.Bind(Layoutable.HorizontalAlignmentProperty, new TemplateBinding(ContentControl.HorizontalContentAlignmentProperty));
                escopo.Register("PART_ContentPresenter", apresentador);
                apresentador.Bind(Layoutable.VerticalAlignmentProperty, new TemplateBinding(ContentControl.VerticalContentAlignmentProperty));
                raiz.Children.Add(apresentador);

                // The icon starts hidden. Uniform stretch fits the geometry into the 8 by 10 box
                // without distorting it.
                var iconeOrdenacao = new Path
                {
                    Height = 10,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    IsVisible = false,
                    Margin = new Thickness(0, 0, 8, 0),
                    Name = "PART_SortIcon",
                    Stretch = Stretch.Uniform,
                    VerticalAlignment = VerticalAlignment.Center,
                    Width = 8
                };
                // A dynamic resource lets the icon shape follow any later change to the
                // "AscendingIcon" resource.
                iconeOrdenacao.Bind(Path.DataProperty, new DynamicResourceExtension("AscendingIcon"));
                // The fill follows the header's Foreground, so the icon matches the text colour.
                iconeOrdenacao.Bind(Shape.FillProperty, new TemplateBinding(TemplatedControl.ForegroundProperty));
                Grid.SetColumn(iconeOrdenacao, 1);
                escopo.Register("PART_SortIcon", iconeOrdenacao);
                raiz.Children.Add(iconeOrdenacao);

                // The border is the root of the header's templated visual tree.
                return borda;
            });
        }
    }
}
