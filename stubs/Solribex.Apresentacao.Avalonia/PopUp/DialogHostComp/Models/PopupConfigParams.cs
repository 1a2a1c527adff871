// Stand-in for the maker's UI kit dialog parameters: title, text, buttons and their look.
using Avalonia;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;

public class PopupConfigParams
{
    public string? TitleText { get; set; }
    public string? ContentText { get; set; }
    public IBrush? TitleTextForeground { get; set; }
    public IBrush? ContentTextForeground { get; set; }
    public double BorderWidth { get; set; } = 500;
    public double BorderHeight { get; set; } = 250;
    public CornerRadius BorderCornerRadius { get; set; }
    public double TitleTextFontSize { get; set; } = 25;
    public double ContentTextFontSize { get; set; } = 22;
    public double ButtonHeight { get; set; } = 50;
    public double ButtonWidth { get; set; } = 130;
    public double ButtonTextFontSize { get; set; } = 22;
    public string? YesButtonText { get; set; }
    public string? NoButtonText { get; set; }
}
