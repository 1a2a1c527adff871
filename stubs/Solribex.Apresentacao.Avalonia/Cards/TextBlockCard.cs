// Stand-in for the maker's UI kit control TextBlockCard.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Cards;

public class TextBlockCard : TemplatedControl
{
    public static readonly StyledProperty<IBrush?> BackgroundCardProperty =
        AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(BackgroundCard));

    public IBrush? BackgroundCard
    {
        get => GetValue(BackgroundCardProperty);
        set => SetValue(BackgroundCardProperty, value);
    }

    public static readonly StyledProperty<object?> ContentCardProperty =
        AvaloniaProperty.Register<TextBlockCard, object?>(nameof(ContentCard));

    public object? ContentCard
    {
        get => GetValue(ContentCardProperty);
        set => SetValue(ContentCardProperty, value);
    }

    public static readonly StyledProperty<IBrush?> ForegroundContentCardProperty =
        AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(ForegroundContentCard), Brushes.White);

    public IBrush? ForegroundContentCard
    {
        get => GetValue(ForegroundContentCardProperty);
        set => SetValue(ForegroundContentCardProperty, value);
    }

    public static readonly StyledProperty<IBrush?> ForegroundTitleCardProperty =
        AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(ForegroundTitleCard), Brushes.White);

    public IBrush? ForegroundTitleCard
    {
        get => GetValue(ForegroundTitleCardProperty);
        set => SetValue(ForegroundTitleCardProperty, value);
    }

    public static readonly StyledProperty<double> SizeFontCardProperty =
        AvaloniaProperty.Register<TextBlockCard, double>(nameof(SizeFontCard), 16);

    public double SizeFontCard
    {
        get => GetValue(SizeFontCardProperty);
        set => SetValue(SizeFontCardProperty, value);
    }

    public static readonly StyledProperty<string?> TitleCardProperty =
        AvaloniaProperty.Register<TextBlockCard, string?>(nameof(TitleCard));

    public string? TitleCard
    {
        get => GetValue(TitleCardProperty);
        set => SetValue(TitleCardProperty, value);
    }

    public TextBlockCard()
    {
        Template = new FuncControlTemplate<TextBlockCard>((c, _) => new Border
        {
            Padding = new Thickness(12, 8),
            [!Border.BackgroundProperty] = c[!BackgroundCardProperty],
            [!Border.CornerRadiusProperty] = c[!CornerRadiusProperty],
            Child = new StackPanel
            {
                Children =
                {
                    new TextBlock
                    {
                        TextWrapping = TextWrapping.Wrap,
                        [!TextBlock.TextProperty] = c[!TitleCardProperty],
                        [!TextBlock.ForegroundProperty] = c[!ForegroundTitleCardProperty],
                        [!TextBlock.FontSizeProperty] = c[!SizeFontCardProperty],
                    },
                    new ContentPresenter
                    {
                        [!ContentPresenter.ContentProperty] = c[!ContentCardProperty],
                        [!ContentPresenter.ForegroundProperty] = c[!ForegroundContentCardProperty],
                        [!ContentPresenter.FontSizeProperty] = c[!SizeFontCardProperty],
                    },
                },
            },
        });
    }
}
