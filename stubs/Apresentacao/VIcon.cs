// Stand-in for the maker's Solribex.Apresentacao.Avalonia.MarkupExtensions icon settings: attached
// properties that put an icon beside a control's content (the MonitorTheme label draws them).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.MarkupExtensions;

/// <summary>
/// Position is the side of the content that the icon takes.
/// </summary>
public class VIcon : AvaloniaObject
{
    public static readonly AttachedProperty<Geometry?> IconProperty = AvaloniaProperty.RegisterAttached<VIcon, Control, Geometry?>("Icon");
    public static readonly AttachedProperty<double> WidthProperty = AvaloniaProperty.RegisterAttached<VIcon, Control, double>("Width", double.NaN);
    public static readonly AttachedProperty<double> HeightProperty = AvaloniaProperty.RegisterAttached<VIcon, Control, double>("Height", double.NaN);
    public static readonly AttachedProperty<IBrush?> ForegroundProperty = AvaloniaProperty.RegisterAttached<VIcon, Control, IBrush?>("Foreground");
    public static readonly AttachedProperty<Thickness> MarginProperty = AvaloniaProperty.RegisterAttached<VIcon, Control, Thickness>("Margin");
    public static readonly AttachedProperty<Dock> PositionProperty = AvaloniaProperty.RegisterAttached<VIcon, Control, Dock>("Position", Dock.Left);

    public static Geometry? GetIcon(Control control) => control.GetValue(IconProperty);
    public static void SetIcon(Control control, Geometry? value) => control.SetValue(IconProperty, value);
    public static double GetWidth(Control control) => control.GetValue(WidthProperty);
    public static void SetWidth(Control control, double value) => control.SetValue(WidthProperty, value);
    public static double GetHeight(Control control) => control.GetValue(HeightProperty);
    public static void SetHeight(Control control, double value) => control.SetValue(HeightProperty, value);
    public static IBrush? GetForeground(Control control) => control.GetValue(ForegroundProperty);
    public static void SetForeground(Control control, IBrush? value) => control.SetValue(ForegroundProperty, value);
    public static Thickness GetMargin(Control control) => control.GetValue(MarginProperty);
    public static void SetMargin(Control control, Thickness value) => control.SetValue(MarginProperty, value);
    public static Dock GetPosition(Control control) => control.GetValue(PositionProperty);
    public static void SetPosition(Control control, Dock value) => control.SetValue(PositionProperty, value);
}
