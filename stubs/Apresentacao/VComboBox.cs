// Stand-in for the maker's Solribex.Apresentacao.Avalonia.Inputs combo box: an Avalonia ComboBox
// sized by VWidth and VHeight, keeping the maker's other V* settings.
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs;

public class VComboBox : ComboBox
{
    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VWidth), double.NaN);
    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VHeight), double.NaN);
    public static readonly StyledProperty<double> VContentFontSizeProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VContentFontSize), 24);

    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }
    public double IconSize { get; set; }
    public Thickness OpenedBorderThickness { get; set; }
    public bool VIsDescriptionVisible { get; set; }
    public double VDescriptionFontSize { get; set; }
    public FontWeight VDescriptionFontWeight { get; set; }
    public IBrush? VDescriptionBackground { get; set; }
    public IBrush? VDescriptionForeground { get; set; }
    public IBrush? VDropdownOpenBorderBackground { get; set; }
    public IBrush? VListBorderBackground { get; set; }

    protected override Type StyleKeyOverride => typeof(ComboBox);

    public VComboBox()
    {
        this[!WidthProperty] = this[!VWidthProperty];
        this[!HeightProperty] = this[!VHeightProperty];
    }
}
