using System;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;

/// <summary>
/// The icons, converters and templates that the work map's tree uses.
/// </summary>
public partial class ApresentacaoMapaTrabalho
{
    // The icons are blank placeholders until the maker's glyphs are supplied.
    private static Geometry CrieIconeErro() => new StreamGeometry();

    private static Geometry CrieIconeCentralizarView() => new StreamGeometry();

    private static Geometry CrieIconeZoomIn() => new StreamGeometry();

    private static Geometry CrieIconeZoomOut() => new StreamGeometry();

    private static Geometry CrieIconeVelocidade() => new StreamGeometry();

    private static Geometry CrieIconeDoseReal() => new StreamGeometry();

    private static Geometry CrieIconeRPM() => new StreamGeometry();

    private static IValueConverter CrieConverterColorToBrush() => new ConverterColorToBrush();

    private static IValueConverter CrieSensorToUnitConverter() => new SensorToUnitConverter();

    private static IValueConverter CrieSensorErroDoseVisibilityConverter() => new SensorErroDoseVisibilityConverter();

    private static IDataTemplate CrieModeloLegendaSelecionavel() =>
        new FuncDataTemplate<object>((legenda, _) => new TextBlock { Text = legenda?.ToString() });

    private IDataTemplate CrieModeloItemLegenda() =>
        new FuncDataTemplate<object>((_, _) => (Control)CriarLinhaEstadoAplicacao(null!));
}
