using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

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
    /// True when every bound page figure is a page (1 or more): with no alarms there is page 0 of
    /// 0 and no page button has anything to act on.
    /// </summary>
    private static IMultiValueConverter CriarAllFieldsValidConverter() =>
        new FuncMultiValueConverter<int, bool>(paginas => paginas.All(pagina => pagina > 0));

    private static IDataTemplate CriarTemplateFiltro() =>
        new FuncDataTemplate<object>((filtro, _) => new TextBlock { Text = filtro?.ToString() });

    private static ITemplate<Panel?> CriarPainelAlarmes() =>
        new FuncTemplate<Panel?>(() => new StackPanel());

    /// <summary>
    /// One row for each alarm of the page; the row binds the alarm that its presenter holds.
    /// </summary>
    private static IDataTemplate CriarTemplateAlarme() =>
        new FuncDataTemplate<Alarme>((_, _) => (Control)ModelosAlarme.CriarItemAlarme(null!));
}
