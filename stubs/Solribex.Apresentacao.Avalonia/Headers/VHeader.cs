// Stand-in for the maker's UI kit control VHeader.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Headers;

public class VHeader : TemplatedControl
{
    public static readonly StyledProperty<VerticalAlignment> VButtonIconOneVerticalAlignmentProperty =
        AvaloniaProperty.Register<VHeader, VerticalAlignment>(nameof(VButtonIconOneVerticalAlignment));

    public VerticalAlignment VButtonIconOneVerticalAlignment
    {
        get => GetValue(VButtonIconOneVerticalAlignmentProperty);
        set => SetValue(VButtonIconOneVerticalAlignmentProperty, value);
    }

    public static readonly StyledProperty<Geometry?> VButtonIconTwoProperty =
        AvaloniaProperty.Register<VHeader, Geometry?>(nameof(VButtonIconTwo));

    public Geometry? VButtonIconTwo
    {
        get => GetValue(VButtonIconTwoProperty);
        set => SetValue(VButtonIconTwoProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VButtonIconTwoForegroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonIconTwoForeground));

    public IBrush? VButtonIconTwoForeground
    {
        get => GetValue(VButtonIconTwoForegroundProperty);
        set => SetValue(VButtonIconTwoForegroundProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VButtonNormalBackgroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonNormalBackground));

    public IBrush? VButtonNormalBackground
    {
        get => GetValue(VButtonNormalBackgroundProperty);
        set => SetValue(VButtonNormalBackgroundProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VButtonPressedBackgroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonPressedBackground));

    public IBrush? VButtonPressedBackground
    {
        get => GetValue(VButtonPressedBackgroundProperty);
        set => SetValue(VButtonPressedBackgroundProperty, value);
    }

    public static readonly StyledProperty<double> VButtonSolribexHeightProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VButtonSolribexHeight));

    public double VButtonSolribexHeight
    {
        get => GetValue(VButtonSolribexHeightProperty);
        set => SetValue(VButtonSolribexHeightProperty, value);
    }

    public static readonly StyledProperty<string?> VFirstTextProperty =
        AvaloniaProperty.Register<VHeader, string?>(nameof(VFirstText));

    public string? VFirstText
    {
        get => GetValue(VFirstTextProperty);
        set => SetValue(VFirstTextProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VFirstTextForegroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VFirstTextForeground));

    public IBrush? VFirstTextForeground
    {
        get => GetValue(VFirstTextForegroundProperty);
        set => SetValue(VFirstTextForegroundProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VHeaderBackgroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VHeaderBackground));

    public IBrush? VHeaderBackground
    {
        get => GetValue(VHeaderBackgroundProperty);
        set => SetValue(VHeaderBackgroundProperty, value);
    }

    public static readonly StyledProperty<double> VHeaderHeightProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VHeaderHeight), double.NaN);

    public double VHeaderHeight
    {
        get => GetValue(VHeaderHeightProperty);
        set => SetValue(VHeaderHeightProperty, value);
    }

    public static readonly StyledProperty<double> VIconsPartWidthProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VIconsPartWidth));

    public double VIconsPartWidth
    {
        get => GetValue(VIconsPartWidthProperty);
        set => SetValue(VIconsPartWidthProperty, value);
    }

    public static readonly StyledProperty<bool> VIsFirstTextVisibleProperty =
        AvaloniaProperty.Register<VHeader, bool>(nameof(VIsFirstTextVisible));

    public bool VIsFirstTextVisible
    {
        get => GetValue(VIsFirstTextVisibleProperty);
        set => SetValue(VIsFirstTextVisibleProperty, value);
    }

    public static readonly StyledProperty<bool> VIsSecondTextVisibleProperty =
        AvaloniaProperty.Register<VHeader, bool>(nameof(VIsSecondTextVisible));

    public bool VIsSecondTextVisible
    {
        get => GetValue(VIsSecondTextVisibleProperty);
        set => SetValue(VIsSecondTextVisibleProperty, value);
    }

    public static readonly StyledProperty<double> VTextsFontSizeProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VTextsFontSize), 24);

    public double VTextsFontSize
    {
        get => GetValue(VTextsFontSizeProperty);
        set => SetValue(VTextsFontSizeProperty, value);
    }

    public static readonly StyledProperty<FontWeight> VTextsFontWeightProperty =
        AvaloniaProperty.Register<VHeader, FontWeight>(nameof(VTextsFontWeight), FontWeight.Normal);

    public FontWeight VTextsFontWeight
    {
        get => GetValue(VTextsFontWeightProperty);
        set => SetValue(VTextsFontWeightProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VTextsForegroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VTextsForeground));

    public IBrush? VTextsForeground
    {
        get => GetValue(VTextsForegroundProperty);
        set => SetValue(VTextsForegroundProperty, value);
    }

    public static readonly StyledProperty<double> VTextsWidthProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VTextsWidth));

    public double VTextsWidth
    {
        get => GetValue(VTextsWidthProperty);
        set => SetValue(VTextsWidthProperty, value);
    }

    // Only the bar and its first text are drawn; the other properties are kept for the markup.
    private readonly TextBlock primeiroTexto = new() { Margin = new Thickness(24, 0), VerticalAlignment = VerticalAlignment.Center, Foreground = Brushes.White };

    public VHeader()
    {
        primeiroTexto.Bind(TextBlock.TextProperty, this.GetObservable(VFirstTextProperty));
        primeiroTexto.Bind(IsVisibleProperty, this.GetObservable(VIsFirstTextVisibleProperty));
        primeiroTexto.Bind(TextBlock.FontSizeProperty, this.GetObservable(VTextsFontSizeProperty));
        primeiroTexto.Bind(TextBlock.FontWeightProperty, this.GetObservable(VTextsFontWeightProperty));
        Template = new FuncControlTemplate<VHeader>((h, _) => new Border
        {
            [!HeightProperty] = h[!VHeaderHeightProperty],
            [!Border.BackgroundProperty] = h[!VHeaderBackgroundProperty],
            Child = primeiroTexto,
        });
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == VFirstTextForegroundProperty || change.Property == VTextsForegroundProperty)
        {
            primeiroTexto.Foreground = VFirstTextForeground ?? VTextsForeground ?? Brushes.White;
        }
    }
}
