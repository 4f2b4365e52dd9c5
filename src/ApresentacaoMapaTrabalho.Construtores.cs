using System;
using System.Collections.Generic;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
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
        new FuncDataTemplate<string>((legenda, _) => new TextBlock { Text = legenda });

    /// <summary>
    /// Each legend row is CriarLinhaEstadoAplicacao, whose static resources are looked up on this
    /// screen and whose names go into the row's own scope (every row names its error text alike).
    /// </summary>
    private IDataTemplate CrieModeloItemLegenda() =>
        new FuncDataTemplate<object>((_, escopo) =>
        {
            var linha = (Control)CriarLinhaEstadoAplicacao(new ProvedorLinha(this, escopo));
            NameScope.SetNameScope(linha, escopo);
            return linha;
        });

    /// <summary>
    /// What StaticResourceExtension and the name registration ask of the row's service provider:
    /// the parents that hold resources, and the name scope.
    /// </summary>
    private sealed class ProvedorLinha(ApresentacaoMapaTrabalho tela, INameScope escopo)
        : IServiceProvider, IAvaloniaXamlIlParentStackProvider
    {
        public IEnumerable<object> Parents => [tela];

        public object? GetService(Type tipo) =>
            tipo == typeof(IAvaloniaXamlIlParentStackProvider) ? this
            : tipo == typeof(INameScope) ? escopo
            : null;
    }
}
