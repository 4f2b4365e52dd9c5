/*
 * Builds, in code, one centred row of a status display as a single-row Grid. The row holds a
 * colour swatch, the bound applied dose, a fixed text, the bound application dose, two hidden
 * gradient bars and a hidden percentage text. Children pick their Grid cell through
 * Grid.ColumnProperty, so the order they are added in does not set their place. Bound values come
 * from whatever DataContext the grid inherits. The service provider supplies both the brush
 * converter resource and the name scope that the percentage text is registered in.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao
{
    public partial class ApresentacaoMapaTrabalho : UserControl<ModeloApresentacaoMapaTrabalho, IdentidadeTipoControladorPulverizacao>
    {
        /// <summary>
        /// Returns the finished grid as object; every control is created on each call, so each
        /// returned row owns its own children and brushes.
        /// </summary>
        private static object CriarLinhaEstadoAplicacao(IServiceProvider serviceProvider)
        {
            var grid = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Center,
            };
            // Content sits in the even columns and the odd columns are fixed spacers. Columns 0, 8
            // and 10 are Auto, so they size to their content: the 32 px swatch in column 0, and
            // zero width for 8 and 10 while their only children are hidden. The 14 px spacers
            // still reserve room in that case.
            grid.ColumnDefinitions = new ColumnDefinitions
            {
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = new GridLength(16, GridUnitType.Pixel) },
                new ColumnDefinition { Width = new GridLength(130, GridUnitType.Pixel) },
                new ColumnDefinition { Width = new GridLength(16, GridUnitType.Pixel) },
                new ColumnDefinition { Width = new GridLength(84, GridUnitType.Pixel) },
                new ColumnDefinition { Width = new GridLength(16, GridUnitType.Pixel) },
                new ColumnDefinition { Width = new GridLength(130, GridUnitType.Pixel) },
                new ColumnDefinition { Width = new GridLength(14, GridUnitType.Pixel) },
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = new GridLength(14, GridUnitType.Pixel) },
                new ColumnDefinition { Width = GridLength.Auto },
            };
            // The single Auto row takes the height of its tallest child, in practice the 32 pt
            // text.
            grid.RowDefinitions = new RowDefinitions
            {
                new RowDefinition { Height = GridLength.Auto },
            };
            grid.Margin = new Thickness(0, 8, 0, 0);
            // The swatch colour comes from CorDoEstado through the ConverterColorToBrush resource.
            // It is looked up with this service provider, and the cast fails at runtime if the
            // resource is not an IValueConverter.
            grid.Children.Add(new Border
            {
                [!Border.BackgroundProperty] = new Binding("CorDoEstado")
                {
                    Converter = (IValueConverter)new StaticResourceExtension("ConverterColorToBrush").ProvideValue(serviceProvider),
                },
                CornerRadius = new CornerRadius(4, 4, 4, 4),
                [Grid.ColumnProperty] = 0,
                Height = 32,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Width = 32,
            });
            // F2 keeps two decimal places, so a bound 3.14159 shows as 3.14.
            grid.Children.Add(new TextBlock
            {
                [Grid.ColumnProperty] = 2,
                FontSize = 32,
                FontWeight = FontWeight.Normal,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                TextAlignment = TextAlignment.Center,
                Foreground = new ImmutableSolidColorBrush(CorBranca),
                [!TextBlock.TextProperty] = new Binding("DoseAplicada")
                {
                    StringFormat = "{0:F2}",
                },
            });
            grid.Children.Add(new TextBlock
            {
                [Grid.ColumnProperty] = 4,
                FontSize = 32,
                FontWeight = FontWeight.Normal,
                Foreground = new ImmutableSolidColorBrush(CorBranca),
                TextAlignment = TextAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Text = StringsLiquido.Ate,
            });
            // Unlike the other texts this one sets no Foreground, so it takes the brush inherited
            // from its parents.
            grid.Children.Add(new TextBlock
            {
                [Grid.ColumnProperty] = 6,
                FontSize = 32,
                FontWeight = FontWeight.Normal,
                HorizontalAlignment = HorizontalAlignment.Center,
                TextAlignment = TextAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                [!TextBlock.TextProperty] = new Binding("DoseAplicacao")
                {
                    StringFormat = "{0:F2}",
                },
            });
            // Only the right border edge is drawn, 3 px wide, giving a short vertical bar at the
            // top of column 8. The gradient runs from transparent at the top to CorBorda at the
            // bottom.
            grid.Children.Add(new Border
            {
                IsVisible = false,
                [Grid.ColumnProperty] = 8,
                BorderThickness = new Thickness(0, 0, 3, 0),
                Height = 18,
                Margin = new Thickness(0, 1.5, 0, 0),
                VerticalAlignment = VerticalAlignment.Top,
                BorderBrush = new LinearGradientBrush
                {
                    EndPoint = new RelativePoint(0, 1, RelativeUnit.Relative),
                    StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
                    GradientStops = new GradientStops
                    {
                        new GradientStop { Color = Color.FromUInt32(CorTransparente), Offset = 0 },
                        new GradientStop { Color = Color.FromUInt32(CorBorda), Offset = 1 },
                    },
                },
            });
            // Mirror of the bar above, anchored to the bottom of the cell with its gradient
            // reversed. Together the two bars brighten toward the middle of the row and fade at
            // both ends.
            grid.Children.Add(new Border
            {
                IsVisible = false,
                [Grid.ColumnProperty] = 8,
                BorderThickness = new Thickness(0, 0, 3, 0),
                Height = 18,
                Margin = new Thickness(0, 0, 0, 1.5),
                VerticalAlignment = VerticalAlignment.Bottom,
                BorderBrush = new LinearGradientBrush
                {
                    EndPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
                    StartPoint = new RelativePoint(0, 1, RelativeUnit.Relative),
                    GradientStops = new GradientStops
                    {
                        new GradientStop { Color = Color.FromUInt32(CorTransparente), Offset = 0 },
                        new GradientStop { Color = Color.FromUInt32(CorBorda), Offset = 1 },
                    },
                },
            });
            // Starts hidden with the placeholder text "0%". Its fixed 60 px width gives column 10
            // a stable size once it is shown.
            var porcentagemErroDaDose = new TextBlock
            {
                Name = "PorcentagemErroDaDose",
                [Grid.ColumnProperty] = 10,
                FontSize = 32,
                FontWeight = FontWeight.Normal,
                HorizontalAlignment = HorizontalAlignment.Center,
                IsVisible = false,
                TextAlignment = TextAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Width = 60,
                Foreground = new ImmutableSolidColorBrush(CorBranca),
                Text = "0%",
            };
            // The name is registered in the scope from the service provider so other code can find
            // this control by name. If no INameScope is available, the null-conditional call skips
            // registration and the lookup will not find it.
            grid.Children.Add(porcentagemErroDaDose);
            (serviceProvider.GetService(typeof(INameScope)) as INameScope)?.Register("PorcentagemErroDaDose", porcentagemErroDaDose);
            return grid;
        }
    }
}
