using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao
{
    public partial class ApresentacaoMapaTrabalho : UserControl<ModeloApresentacaoMapaTrabalho, IdentidadeTipoControladorPulverizacao>
    {
        /// <summary>
        /// Builds the application-state row for the work map. Children go into a single-row grid
        /// whose even columns hold content and whose odd columns are fixed spacers. The grid is
        /// returned as object so the caller can host it as generic content.
        /// </summary>
        private static object CriarLinhaEstadoAplicacao(global::System.IServiceProvider serviceProvider)
        {
            var grid = new global::Avalonia.Controls.Grid
            {
                HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
            };
            // The column order fixes the layout. 0 holds the state square, 2 the applied dose, 4
            // the separator text, 6 the target dose, 8 the divider and 10 the error percentage.
            // The 16 and 14 pixel columns between them only add spacing. Adding or removing a
            // column shifts every Grid.Column index below.
            grid.ColumnDefinitions = new global::Avalonia.Controls.ColumnDefinitions
            {
                new global::Avalonia.Controls.ColumnDefinition { Width = global::Avalonia.Controls.GridLength.Auto },
                new global::Avalonia.Controls.ColumnDefinition { Width = new global::Avalonia.Controls.GridLength(16.000000, global::Avalonia.Controls.GridUnitType.Pixel) },
                new global::Avalonia.Controls.ColumnDefinition { Width = new global::Avalonia.Controls.GridLength(130.000000, global::Avalonia.Controls.GridUnitType.Pixel) },
                new global::Avalonia.Controls.ColumnDefinition { Width = new global::Avalonia.Controls.GridLength(16.000000, global::Avalonia.Controls.GridUnitType.Pixel) },
                new global::Avalonia.Controls.ColumnDefinition { Width = new global::Avalonia.Controls.GridLength(84.000000, global::Avalonia.Controls.GridUnitType.Pixel) },
                new global::Avalonia.Controls.ColumnDefinition { Width = new global::Avalonia.Controls.GridLength(16.000000, global::Avalonia.Controls.GridUnitType.Pixel) },
                new global::Avalonia.Controls.ColumnDefinition { Width = new global::Avalonia.Controls.GridLength(130.000000, global::Avalonia.Controls.GridUnitType.Pixel) },
                new global::Avalonia.Controls.ColumnDefinition { Width = new global::Avalonia.Controls.GridLength(14.000000, global::Avalonia.Controls.GridUnitType.Pixel) },
                new global::Avalonia.Controls.ColumnDefinition { Width = global::Avalonia.Controls.GridLength.Auto },
                new global::Avalonia.Controls.ColumnDefinition { Width = new global::Avalonia.Controls.GridLength(14.000000, global::Avalonia.Controls.GridUnitType.Pixel) },
                new global::Avalonia.Controls.ColumnDefinition { Width = global::Avalonia.Controls.GridLength.Auto },
            };
            grid.RowDefinitions = new global::Avalonia.Controls.RowDefinitions
            {
                new global::Avalonia.Controls.RowDefinition { Height = global::Avalonia.Controls.GridLength.Auto },
            };
            // The top margin separates this row from whatever sits above it. The other sides stay
            // at zero so the centred grid keeps its own width.
            grid.Margin = new global::Avalonia.Thickness(0.000000D, 8.000000D, 0.000000D, 0.000000D);
            grid.Children.Add(new global::Avalonia.Controls.Border
            {
                // The square's background follows the bound state colour. The binding reads
                // CorDoEstado from the current data context, so the square stays unfilled until
                // that context provides it.
                [!global::Avalonia.Controls.Border.BackgroundProperty] = new global::Avalonia.Data.Binding("CorDoEstado")
                {
                    // The brush converter is looked up as a static resource through the service
                    // provider passed in. It must therefore be declared in a resource scope
                    // reachable from here, or the lookup fails while the row is being built.
                    Converter = (global::Avalonia.Data.Converters.IValueConverter)new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("ConverterColorToBrush").ProvideValue(serviceProvider),
                },
                CornerRadius = new global::Avalonia.CornerRadius(4.000000D, 4.000000D, 4.000000D, 4.000000D),
                [global::Avalonia.Controls.Grid.ColumnProperty] = 0,
                Height = 32.000000D,
                HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                Width = 32.000000D,
            });
            grid.Children.Add(new global::Avalonia.Controls.TextBlock
            {
                [global::Avalonia.Controls.Grid.ColumnProperty] = 2,
                FontSize = 32.000000D,
                FontWeight = global::Avalonia.Media.FontWeight.Normal,
                VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                TextAlignment = global::Avalonia.Media.TextAlignment.Center,
                Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                [!global::Avalonia.Controls.TextBlock.TextProperty] = new global::Avalonia.Data.Binding("DoseAplicada")
                {
                    // With two fixed decimals, the applied and target doses line up in width. For
                    // example, 3.456 shows as 3.46 and 5 shows as 5.00, using the current
                    // culture's decimal separator.
                    StringFormat = "{0:F2}",
                },
            });
            grid.Children.Add(new global::Avalonia.Controls.TextBlock
            {
                [global::Avalonia.Controls.Grid.ColumnProperty] = 4,
                FontSize = 32.000000D,
                FontWeight = global::Avalonia.Media.FontWeight.Normal,
                Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                TextAlignment = global::Avalonia.Media.TextAlignment.Center,
                HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                Text = global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.StringsLiquido.Ate,
            });
            grid.Children.Add(new global::Avalonia.Controls.TextBlock
            {
                [global::Avalonia.Controls.Grid.ColumnProperty] = 6,
                FontSize = 32.000000D,
                FontWeight = global::Avalonia.Media.FontWeight.Normal,
                HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                TextAlignment = global::Avalonia.Media.TextAlignment.Center,
                VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                [!global::Avalonia.Controls.TextBlock.TextProperty] = new global::Avalonia.Data.Binding("DoseAplicacao")
                {
                    StringFormat = "{0:F2}",
                },
            });
            // This border and the next one share column 8 and together form the divider. Only
            // their 3 pixel right edge is drawn. Both are hidden for now, so column 8, being Auto
            // width, takes no space while they stay hidden.
            grid.Children.Add(new global::Avalonia.Controls.Border
            {
                IsVisible = false,
                [global::Avalonia.Controls.Grid.ColumnProperty] = 8,
                BorderThickness = new global::Avalonia.Thickness(0.000000D, 0.000000D, 3.000000D, 0.000000D),
                Height = 18.000000D,
                Margin = new global::Avalonia.Thickness(0.000000D, 1.500000D, 0.000000D, 0.000000D),
                VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Top,
                BorderBrush = new global::Avalonia.Media.LinearGradientBrush
                {
                    EndPoint = new global::Avalonia.RelativePoint(0.000000D, 1.000000D, global::Avalonia.RelativeUnit.Relative),
                    StartPoint = new global::Avalonia.RelativePoint(0.000000D, 0.000000D, global::Avalonia.RelativeUnit.Relative),
                    GradientStops = new global::Avalonia.Media.GradientStops
                    {
                        // The top half starts at the upper edge with the first stop and ends at
                        // its lower edge with the second.
                        new global::Avalonia.Media.GradientStop { Color = global::Avalonia.Media.Color.FromUInt32(16777215), Offset = 0.000000D },
                        new global::Avalonia.Media.GradientStop { Color = global::Avalonia.Media.Color.FromUInt32(4282627803), Offset = 1.000000D },
                    },
                },
            });
            // The bottom half mirrors the top half. It is anchored to the bottom, and its 1.5
            // pixel margin faces the centre just as the upper half's margin does. Its gradient
            // runs from bottom to top, so both halves show the same stop at their outer ends and
            // meet with the other stop near the middle.
            grid.Children.Add(new global::Avalonia.Controls.Border
            {
                IsVisible = false,
                [global::Avalonia.Controls.Grid.ColumnProperty] = 8,
                BorderThickness = new global::Avalonia.Thickness(0.000000D, 0.000000D, 3.000000D, 0.000000D),
                Height = 18.000000D,
                Margin = new global::Avalonia.Thickness(0.000000D, 0.000000D, 0.000000D, 1.500000D),
                VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Bottom,
                BorderBrush = new global::Avalonia.Media.LinearGradientBrush
                {
                    // Start and end points are swapped relative to the upper half. This is what
                    // produces the mirrored fade.
                    EndPoint = new global::Avalonia.RelativePoint(0.000000D, 0.000000D, global::Avalonia.RelativeUnit.Relative),
                    StartPoint = new global::Avalonia.RelativePoint(0.000000D, 1.000000D, global::Avalonia.RelativeUnit.Relative),
                    GradientStops = new global::Avalonia.Media.GradientStops
                    {
                        new global::Avalonia.Media.GradientStop { Color = global::Avalonia.Media.Color.FromUInt32(16777215), Offset = 0.000000D },
                        new global::Avalonia.Media.GradientStop { Color = global::Avalonia.Media.Color.FromUInt32(4282627803), Offset = 1.000000D },
                    },
                },
            });
            // The percentage text has a fixed width of 60, so changing digits do not resize column
            // 10. It starts hidden and reads 0% until code elsewhere changes it.
            var porcentagemErroDaDose = new global::Avalonia.Controls.TextBlock
            {
                Name = "PorcentagemErroDaDose",
                [global::Avalonia.Controls.Grid.ColumnProperty] = 10,
                FontSize = 32.000000D,
                FontWeight = global::Avalonia.Media.FontWeight.Normal,
                HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                IsVisible = false,
                TextAlignment = global::Avalonia.Media.TextAlignment.Center,
                VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                Width = 60.000000D,
                Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                Text = "0%",
            };
            // The element is added to the grid before its name is registered. Registration only
            // happens when the service provider supplies a name scope, so lookups by
            // PorcentagemErroDaDose find nothing if no scope is present.
            grid.Children.Add(porcentagemErroDaDose);
            (serviceProvider.GetService(typeof(global::Avalonia.Controls.INameScope)) as global::Avalonia.Controls.INameScope)?.Register("PorcentagemErroDaDose", porcentagemErroDaDose);
            return grid;
        }
    }
}
