// Stand-in for the maker's Solribex.Apresentacao.Avalonia.Headers: the screens' top bar, with its
// title text and its logo icon.
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Headers;

public class VHeader : ContentControl
{
    public static readonly StyledProperty<string?> VFirstTextProperty = AvaloniaProperty.Register<VHeader, string?>(nameof(VFirstText));
    public static readonly StyledProperty<bool> VIsFirstTextVisibleProperty = AvaloniaProperty.Register<VHeader, bool>(nameof(VIsFirstTextVisible), true);
    public static readonly StyledProperty<bool> VIsSecondTextVisibleProperty = AvaloniaProperty.Register<VHeader, bool>(nameof(VIsSecondTextVisible));
    public static readonly StyledProperty<Geometry?> VButtonIconTwoProperty = AvaloniaProperty.Register<VHeader, Geometry?>(nameof(VButtonIconTwo));
    public static readonly StyledProperty<IBrush?> VButtonIconTwoForegroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonIconTwoForeground));
    public static readonly StyledProperty<IBrush?> VButtonNormalBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonNormalBackground));
    public static readonly StyledProperty<IBrush?> VButtonPressedBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonPressedBackground));
    public static readonly StyledProperty<double> VButtonSolribexHeightProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VButtonSolribexHeight), double.NaN);
    public static readonly StyledProperty<IBrush?> VHeaderBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VHeaderBackground));
    public static readonly StyledProperty<double> VHeaderHeightProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VHeaderHeight), double.NaN);
    public static readonly StyledProperty<double> VIconsPartWidthProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VIconsPartWidth), double.NaN);
    public static readonly StyledProperty<double> VTextsFontSizeProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VTextsFontSize), 24);
    public static readonly StyledProperty<FontWeight> VTextsFontWeightProperty = AvaloniaProperty.Register<VHeader, FontWeight>(nameof(VTextsFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VTextsForegroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VTextsForeground), Brushes.White);
    public static readonly StyledProperty<double> VTextsWidthProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VTextsWidth), double.NaN);

    public string? VFirstText { get => GetValue(VFirstTextProperty); set => SetValue(VFirstTextProperty, value); }
    public bool VIsFirstTextVisible { get => GetValue(VIsFirstTextVisibleProperty); set => SetValue(VIsFirstTextVisibleProperty, value); }
    public bool VIsSecondTextVisible { get => GetValue(VIsSecondTextVisibleProperty); set => SetValue(VIsSecondTextVisibleProperty, value); }
    public Geometry? VButtonIconTwo { get => GetValue(VButtonIconTwoProperty); set => SetValue(VButtonIconTwoProperty, value); }
    public IBrush? VButtonIconTwoForeground { get => GetValue(VButtonIconTwoForegroundProperty); set => SetValue(VButtonIconTwoForegroundProperty, value); }
    public IBrush? VButtonNormalBackground { get => GetValue(VButtonNormalBackgroundProperty); set => SetValue(VButtonNormalBackgroundProperty, value); }
    public IBrush? VButtonPressedBackground { get => GetValue(VButtonPressedBackgroundProperty); set => SetValue(VButtonPressedBackgroundProperty, value); }
    public double VButtonSolribexHeight { get => GetValue(VButtonSolribexHeightProperty); set => SetValue(VButtonSolribexHeightProperty, value); }
    public IBrush? VHeaderBackground { get => GetValue(VHeaderBackgroundProperty); set => SetValue(VHeaderBackgroundProperty, value); }
    public double VHeaderHeight { get => GetValue(VHeaderHeightProperty); set => SetValue(VHeaderHeightProperty, value); }
    public double VIconsPartWidth { get => GetValue(VIconsPartWidthProperty); set => SetValue(VIconsPartWidthProperty, value); }
    public double VTextsFontSize { get => GetValue(VTextsFontSizeProperty); set => SetValue(VTextsFontSizeProperty, value); }
    public FontWeight VTextsFontWeight { get => GetValue(VTextsFontWeightProperty); set => SetValue(VTextsFontWeightProperty, value); }
    public IBrush? VTextsForeground { get => GetValue(VTextsForegroundProperty); set => SetValue(VTextsForegroundProperty, value); }
    public double VTextsWidth { get => GetValue(VTextsWidthProperty); set => SetValue(VTextsWidthProperty, value); }

    protected override Type StyleKeyOverride => typeof(ContentControl);

    public VHeader()
    {
        Content = new Border
        {
            [!Border.BackgroundProperty] = this[!VHeaderBackgroundProperty],
            [!HeightProperty] = this[!VHeaderHeightProperty],
            Child = new DockPanel
            {
                Children =
                {
                    new Path
                    {
                        [DockPanel.DockProperty] = Dock.Right,
                        Stretch = Stretch.Uniform,
                        Margin = new Thickness(0, 0, 24, 0),
                        [!Path.DataProperty] = this[!VButtonIconTwoProperty],
                        [!Path.FillProperty] = this[!VButtonIconTwoForegroundProperty],
                        [!HeightProperty] = this[!VButtonSolribexHeightProperty]
                    },
                    new TextBlock
                    {
                        Margin = new Thickness(24, 0, 0, 0),
                        VerticalAlignment = VerticalAlignment.Center,
                        [!TextBlock.TextProperty] = this[!VFirstTextProperty],
                        [!IsVisibleProperty] = this[!VIsFirstTextVisibleProperty],
                        [!TextBlock.FontSizeProperty] = this[!VTextsFontSizeProperty],
                        [!TextBlock.FontWeightProperty] = this[!VTextsFontWeightProperty],
                        [!TextBlock.ForegroundProperty] = this[!VTextsForegroundProperty]
                    }
                }
            }
        };
    }
}
