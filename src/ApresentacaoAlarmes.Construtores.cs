using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;

/// <summary>
/// The icons, converter and templates that the alarm screen's tree uses.
/// </summary>
public partial class ApresentacaoAlarmes
{
    // The page icons are blank placeholders until the maker's glyphs are supplied.
    private static Geometry CriarIconePrimeiraPag() => new StreamGeometry();

    private static Geometry CriarIconePagAnterior() => new StreamGeometry();

    private static Geometry CriarIconeProximaPag() => new StreamGeometry();

    private static Geometry CriarIconeUltimaPag() => new StreamGeometry();

    /// <summary>
    /// True when every bound field holds a value: a page button has nothing to act on before the
    /// page figures exist.
    /// </summary>
    private static IMultiValueConverter CriarAllFieldsValidConverter() =>
        new FuncMultiValueConverter<object?, bool>(valores => valores.All(v => v is int numero ? numero > 0 : v is not null));

    private static IDataTemplate CriarTemplateFiltro() =>
        new FuncDataTemplate<object>((filtro, _) => new TextBlock { Text = filtro?.ToString() });

    private static ITemplate<Panel?> CriarPainelAlarmes() =>
        new FuncTemplate<Panel?>(() => new StackPanel());

    private static IDataTemplate CriarTemplateAlarme() =>
        new FuncDataTemplate<object>((_, escopo) => (Control)ModelosAlarme.CriarItemAlarme(null!));
}
