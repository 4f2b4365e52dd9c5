// Stand-in for the maker's map renderer (Solribex.Apresentacao.Mapa3DLight.Avalonia): no map is
// drawn, only a plain field that shows the view's zoom and centring, and hands out its IMapa3DLight.
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Solribex.Mapa.Mensagens.Mapas.Dados;

namespace Solribex.Apresentacao.Mapa3DLight.Avalonia;

public class Mapa3DLightComponent : Border, IMapa3DLight
{
    private const double Passo = 1.25;

    /// <summary>
    /// OneWayToSource by default: the component hands its map out to the bound source.
    /// </summary>
    public static readonly StyledProperty<IMapa3DLight?> IMapaProperty =
        AvaloniaProperty.Register<Mapa3DLightComponent, IMapa3DLight?>(nameof(IMapa), defaultBindingMode: BindingMode.OneWayToSource);

    private readonly TextBlock legenda = new()
    {
        Foreground = Brushes.White,
        FontSize = 24,
        HorizontalAlignment = HorizontalAlignment.Center,
        VerticalAlignment = VerticalAlignment.Center
    };

    public IMapa3DLight? IMapa { get => GetValue(IMapaProperty); set => SetValue(IMapaProperty, value); }

    /// <summary>
    /// The zoom factor of the view; 1 is the whole field.
    /// </summary>
    public double Zoom { get; private set; } = 1;

    /// <summary>
    /// Whether the view is centred on the machine.
    /// </summary>
    public bool Centralizado { get; private set; }

    public Mapa3DLightComponent()
    {
        Background = new SolidColorBrush(0xFF1B3A1B);
        Child = legenda;
        IMapa = this;
        Mostre();
    }

    public void ZoomIn() => MudeZoom(Zoom * Passo);

    public void ZoomOut() => MudeZoom(Zoom / Passo);

    public void CentralizarView()
    {
        Centralizado = true;
        Mostre();
    }

    private void MudeZoom(double zoom)
    {
        Zoom = Math.Round(zoom, 4);
        Mostre();
    }

    private void Mostre() =>
        legenda.Text = $"Mapa {Zoom:0.##}x" + (Centralizado ? " (centralizado)" : string.Empty);
}
