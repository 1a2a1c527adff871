// Stand-in for the maker's UI kit control VCustomButton.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VCustomButton : Button
{
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty =
        AvaloniaProperty.Register<VCustomButton, Thickness>(nameof(VBorderThickness));

    public Thickness VBorderThickness
    {
        get => GetValue(VBorderThicknessProperty);
        set => SetValue(VBorderThicknessProperty, value);
    }

    public static readonly StyledProperty<double> VFontSizeProperty =
        AvaloniaProperty.Register<VCustomButton, double>(nameof(VFontSize));

    public double VFontSize
    {
        get => GetValue(VFontSizeProperty);
        set => SetValue(VFontSizeProperty, value);
    }

    public static readonly StyledProperty<FontWeight> VFontWeightProperty =
        AvaloniaProperty.Register<VCustomButton, FontWeight>(nameof(VFontWeight), FontWeight.Normal);

    public FontWeight VFontWeight
    {
        get => GetValue(VFontWeightProperty);
        set => SetValue(VFontWeightProperty, value);
    }

    public static readonly StyledProperty<double> VIconHeightProperty =
        AvaloniaProperty.Register<VCustomButton, double>(nameof(VIconHeight));

    public double VIconHeight
    {
        get => GetValue(VIconHeightProperty);
        set => SetValue(VIconHeightProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VIconNormalForeground), Brushes.White);

    public IBrush? VIconNormalForeground
    {
        get => GetValue(VIconNormalForegroundProperty);
        set => SetValue(VIconNormalForegroundProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VIconPressedForeground));

    public IBrush? VIconPressedForeground
    {
        get => GetValue(VIconPressedForegroundProperty);
        set => SetValue(VIconPressedForegroundProperty, value);
    }

    public static readonly StyledProperty<double> VIconWidthProperty =
        AvaloniaProperty.Register<VCustomButton, double>(nameof(VIconWidth));

    public double VIconWidth
    {
        get => GetValue(VIconWidthProperty);
        set => SetValue(VIconWidthProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VNormalBackground));

    public IBrush? VNormalBackground
    {
        get => GetValue(VNormalBackgroundProperty);
        set => SetValue(VNormalBackgroundProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VNormalBorderBrush));

    public IBrush? VNormalBorderBrush
    {
        get => GetValue(VNormalBorderBrushProperty);
        set => SetValue(VNormalBorderBrushProperty, value);
    }

    public static readonly StyledProperty<Geometry?> VNormalIconProperty =
        AvaloniaProperty.Register<VCustomButton, Geometry?>(nameof(VNormalIcon));

    public Geometry? VNormalIcon
    {
        get => GetValue(VNormalIconProperty);
        set => SetValue(VNormalIconProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VNormalTextForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VNormalTextForeground), Brushes.White);

    public IBrush? VNormalTextForeground
    {
        get => GetValue(VNormalTextForegroundProperty);
        set => SetValue(VNormalTextForegroundProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VPointeroverBackgroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointeroverBackground));

    public IBrush? VPointeroverBackground
    {
        get => GetValue(VPointeroverBackgroundProperty);
        set => SetValue(VPointeroverBackgroundProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VPointeroverIconForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointeroverIconForeground));

    public IBrush? VPointeroverIconForeground
    {
        get => GetValue(VPointeroverIconForegroundProperty);
        set => SetValue(VPointeroverIconForegroundProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VPointoverTextForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointoverTextForeground));

    public IBrush? VPointoverTextForeground
    {
        get => GetValue(VPointoverTextForegroundProperty);
        set => SetValue(VPointoverTextForegroundProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedBackground));

    public IBrush? VPressedBackground
    {
        get => GetValue(VPressedBackgroundProperty);
        set => SetValue(VPressedBackgroundProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VPressedBorderBrushProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedBorderBrush));

    public IBrush? VPressedBorderBrush
    {
        get => GetValue(VPressedBorderBrushProperty);
        set => SetValue(VPressedBorderBrushProperty, value);
    }

    public static readonly StyledProperty<Geometry?> VPressedIconProperty =
        AvaloniaProperty.Register<VCustomButton, Geometry?>(nameof(VPressedIcon));

    public Geometry? VPressedIcon
    {
        get => GetValue(VPressedIconProperty);
        set => SetValue(VPressedIconProperty, value);
    }

    public static readonly StyledProperty<IBrush?> VPressedTextForegroundProperty =
        AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedTextForeground));

    public IBrush? VPressedTextForeground
    {
        get => GetValue(VPressedTextForegroundProperty);
        set => SetValue(VPressedTextForegroundProperty, value);
    }

    public static readonly StyledProperty<string?> VTextProperty =
        AvaloniaProperty.Register<VCustomButton, string?>(nameof(VText));

    public string? VText
    {
        get => GetValue(VTextProperty);
        set => SetValue(VTextProperty, value);
    }

    public static readonly StyledProperty<Thickness> VTextMarginProperty =
        AvaloniaProperty.Register<VCustomButton, Thickness>(nameof(VTextMargin));

    public Thickness VTextMargin
    {
        get => GetValue(VTextMarginProperty);
        set => SetValue(VTextMarginProperty, value);
    }

    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty =
        AvaloniaProperty.Register<VCustomButton, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Center);

    public VerticalAlignment VTextVerticalAlignment
    {
        get => GetValue(VTextVerticalAlignmentProperty);
        set => SetValue(VTextVerticalAlignmentProperty, value);
    }

    // Icon centred; text centred across, placed down by VTextVerticalAlignment and VTextMargin.
    private readonly Border moldura = new();
    private readonly Path icone = new() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
    private readonly TextBlock texto = new() { HorizontalAlignment = HorizontalAlignment.Center, TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center };

    public VCustomButton()
    {
        moldura.Child = new Grid { Children = { icone, texto } };
        Template = new FuncControlTemplate<VCustomButton>((_, _) => moldura);
        Atualizar();
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(VCustomButton) || change.Property == IsPressedProperty
            || change.Property == IsPointerOverProperty || change.Property == IsEffectivelyEnabledProperty
            || change.Property == CornerRadiusProperty || change.Property == PaddingProperty)
        {
            Atualizar();
        }
    }

    private void Atualizar()
    {
        var pressionado = IsPressed;
        var ponteiroSobre = !pressionado && IsPointerOver;
        moldura.Background = (pressionado ? VPressedBackground : ponteiroSobre ? VPointeroverBackground ?? VNormalBackground : VNormalBackground) ?? Brushes.Transparent;
        moldura.BorderBrush = pressionado ? VPressedBorderBrush ?? VNormalBorderBrush : VNormalBorderBrush;
        moldura.BorderThickness = VBorderThickness;
        moldura.CornerRadius = CornerRadius;
        moldura.Padding = Padding;
        moldura.Opacity = IsEffectivelyEnabled ? 1 : 0.5;
        VButton.MostrarIcone(icone, pressionado ? VPressedIcon ?? VNormalIcon : VNormalIcon,
            pressionado ? VIconPressedForeground ?? VIconNormalForeground : ponteiroSobre ? VPointeroverIconForeground ?? VIconNormalForeground : VIconNormalForeground,
            VIconWidth, VIconHeight);
        VButton.MostrarTexto(texto, VText,
            pressionado ? VPressedTextForeground ?? VNormalTextForeground : ponteiroSobre ? VPointoverTextForeground ?? VNormalTextForeground : VNormalTextForeground,
            VFontSize, VFontWeight);
        texto.Margin = VTextMargin;
        texto.VerticalAlignment = VTextVerticalAlignment;
    }
}
