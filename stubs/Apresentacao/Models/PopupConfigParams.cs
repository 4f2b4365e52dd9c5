// Stand-in for the maker's Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models: the look
// and texts of a message dialog.
using Avalonia;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;

public class PopupConfigParams
{
    public string? TitleText { get; set; }
    public string? ContentText { get; set; }
    public IBrush? TitleTextForeground { get; set; }
    public IBrush? ContentTextForeground { get; set; }
    public double BorderWidth { get; set; } = double.NaN;
    public double BorderHeight { get; set; } = double.NaN;
    public CornerRadius BorderCornerRadius { get; set; }
    public double TitleTextFontSize { get; set; } = 24;
    public double ContentTextFontSize { get; set; } = 24;
    public double ButtonHeight { get; set; } = double.NaN;
    public double ButtonWidth { get; set; } = double.NaN;
    public double ButtonTextFontSize { get; set; } = 24;
}
