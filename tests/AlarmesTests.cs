/*
 * Tests the alarm list screen headlessly: each test builds a controller whose alarms follow a
 * known pattern, opens the screen through Abertura, and reads the result back from the visual
 * tree. The helpers read the row names, the page indicator text, the enabled state of the four
 * page buttons, the column alignment and the visibility of the no-alarms text. The tests cover
 * paging by five, the two filter combos narrowing the list and sending it back to page 1, and the
 * empty state. Every helper first runs layout or dispatcher jobs, because bindings and realized
 * rows only catch up after these run.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;
using Xunit;
using static Testes.Abertura;

namespace Testes;

public class AlarmesTests
{
    /// <summary>
    /// A controller with alarms A1..An: the first seven "Alta", the rest "Baixa"; the even ones
    /// "Ativo", the odd ones "Reconhecido".
    /// </summary>
    private static ModeloControladorPulverizacao Controlador(int alarmes)
    {
        // Each alarm gets its own minute, so times rise with the index. With 12 alarms, A1..A7 are
        // "Alta" and A8..A12 are "Baixa", and the even-numbered ones are "Ativo". This split is
        // what the expected lists in the tests are worked from.
        var controlador = new ModeloControladorPulverizacao();
        // Zero alarms leaves the list empty, which the empty-state test relies on.
        for (var i = 1; i <= alarmes; i++)
            controlador.Alarmes.Add(new Alarme
            {
                DataHora = new DateTime(2026, 12, 14, 7, i, 0), Nome = $"A{i}", Descricao = "Pressão baixa",
                Prioridade = i <= 7 ? "Alta" : "Baixa", Situacao = i % 2 == 0 ? "Ativo" : "Reconhecido"
            });
        return controlador;
    }

    /// <summary>
    /// The alarm names on the table's rows.
    /// </summary>
    private static string[] Linhas(Control tela)
    {
        // Without this layout pass, a page change could still show the old realized rows.
        tela.UpdateLayout();
        // ComboBox derives from ItemsControl, so it is excluded to leave only the table; Single
        // throws if the screen ever gets a second list. Only realized rows are read, and each
        // row's first Label gives the alarm name.
        return tela.GetVisualDescendants().OfType<ItemsControl>().Single(i => i is not ComboBox)
            .GetRealizedContainers().Select(c => (string)c.GetVisualDescendants().OfType<Label>().First().Content!)
            .ToArray();
    }

    /// <summary>
    /// The page indicator as it reads, e.g. "Página 1 de 3".
    /// </summary>
    private static string Indicador(Control tela) =>
        string.Join(" ", ((StackPanel)tela.GetVisualDescendants().OfType<TextBlock>()
            .First(t => t.Text == StringsLiquido.ApresentacaoListaDeAlarmesSeletorPaginaTitulo1).Parent!)
            .Children.OfType<TextBlock>().Select(t => t.Text));

    /// <summary>
    /// First, previous, next and last page buttons (the ones without text; Voltar has one).
    /// </summary>
    private static VButton[] BotoesPagina(Control tela) =>
        tela.GetVisualDescendants().OfType<VButton>().Where(b => b.VText is null).ToArray();

    /// <summary>
    /// Each cell of the first row starts under its column header, and the row ends where the
    /// headers do.
    /// </summary>
    private static void ConfiraColunas(Control tela)
    {
        // The first column's title sits inside a header cell, so its grandparent panel holds every
        // header cell in order.
        var cabecalhos = ((Panel)tela.GetVisualDescendants().OfType<TextBlock>()
            .First(t => t.Text == StringsLiquido.ApresentacaoListaDeAlarmesComboBoxDataGridColuna1).Parent!.Parent!).Children;
        // The first StackPanel inside the first realized row holds that row's cells.
        var celulas = ((Panel)tela.GetVisualDescendants().OfType<ItemsControl>().Single(i => i is not ComboBox)
            .GetRealizedContainers().First().GetVisualDescendants().OfType<StackPanel>().First()).Children;
        // The X position of a control's top-left corner, in the screen's coordinates.
        double Inicio(Control c) => c.TranslatePoint(default, tela)!.Value.X;
        // Comparing the two sequences also fails when the counts of headers and cells differ.
        Assert.Equal(cabecalhos.Select(Inicio), celulas.Select(Inicio));
        // Right edges match: the start of the last header plus its width equals the start of the
        // last cell plus its width.
        Assert.Equal(Inicio(cabecalhos[^1]) + cabecalhos[^1].Bounds.Width, Inicio(celulas[^1]) + celulas[^1].Bounds.Width);
    }

    /// <summary>
    /// The result is in visual-tree order (first, previous, next, last); a disabled ancestor also
    /// makes a button count as disabled.
    /// </summary>
    private static bool[] Habilitados(Control tela) => BotoesPagina(tela).Select(b => b.IsEffectivelyEnabled).ToArray();

    /// <summary>
    /// The options (situation) combo comes first, then the filter (priority) one.
    /// </summary>
    private static void Escolha(Control tela, int combo, string item)
    {
        // Index 0 is the situation combo and index 1 the priority combo. Setting SelectedItem
        // skips the dropdown, and the run of jobs that follows lets the filtering that it posts
        // take effect.
        tela.GetVisualDescendants().OfType<ComboBox>().ElementAt(combo).SelectedItem = item;
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>
    /// Single throws if the text is missing or appears twice; effective visibility is also false
    /// when any ancestor is hidden.
    /// </summary>
    private static bool TextoSemAlarmesVisivel(Control tela) =>
        tela.GetVisualDescendants().OfType<TextBlock>().Single(t => t.Text == StringsLiquido.NenhumAlarmeGerado).IsEffectivelyVisible;

    /// <summary>
    /// 12 alarms at five per page give pages of 5, 5 and 2.
    /// </summary>
    [AvaloniaFact]
    public void DozeAlarmesPaginamDeCincoEmCinco()
    {
        var (tela, janela) = Abertura.Abra<ApresentacaoAlarmes>(Controlador(12));
        // The buttons are fetched once, and the same instances stay valid across page changes.
        var botoes = BotoesPagina(tela);
        Assert.Equal("Página 1 de 3", Indicador(tela));
        Assert.Equal(new[] { "A1", "A2", "A3", "A4", "A5" }, Linhas(tela));
        ConfiraColunas(tela);
        // On page 1 only next and last are enabled.
        Assert.Equal(new[] { false, false, true, true }, Habilitados(tela));
        Assert.False(TextoSemAlarmesVisivel(tela));

        Clique(janela, botoes[2]);
        Assert.Equal("Página 2 de 3", Indicador(tela));
        Assert.Equal(new[] { "A6", "A7", "A8", "A9", "A10" }, Linhas(tela));
        Assert.Equal(new[] { true, true, true, true }, Habilitados(tela));

        Clique(janela, botoes[3]);
        Assert.Equal("Página 3 de 3", Indicador(tela));
        Assert.Equal(new[] { "A11", "A12" }, Linhas(tela));
        Assert.Equal(new[] { true, true, false, false }, Habilitados(tela));
        // Next on the last page leaves the page unchanged, as previous does on page 1 below.
        Clique(janela, botoes[2]);
        Assert.Equal("Página 3 de 3", Indicador(tela));

        Clique(janela, botoes[1]);
        Assert.Equal("Página 2 de 3", Indicador(tela));
        Clique(janela, botoes[0]);
        Assert.Equal("Página 1 de 3", Indicador(tela));
        Assert.Equal("A1", Linhas(tela)[0]);
        Clique(janela, botoes[1]);
        Assert.Equal("Página 1 de 3", Indicador(tela));
    }

    [AvaloniaFact]
    public void EscolherPrioridadeESituacaoEstreitaAListaEVoltaAPagina1()
    {
        var (tela, janela) = Abertura.Abra<ApresentacaoAlarmes>(Controlador(12));
        // The list moves to the last page first, so the next check proves that a filter change
        // returns to page 1.
        Clique(janela, BotoesPagina(tela)[3]);

        // "Alta" keeps A1..A7: seven alarms, so two pages.
        Escolha(tela, 1, "Alta");
        Assert.Equal("Página 1 de 2", Indicador(tela));
        Assert.Equal(new[] { "A1", "A2", "A3", "A4", "A5" }, Linhas(tela));
        Clique(janela, BotoesPagina(tela)[2]);
        Assert.Equal(new[] { "A6", "A7" }, Linhas(tela));

        // Both filters apply together: "Alta" and "Ativo" leave A2, A4 and A6, which is one page,
        // with every button off.
        Escolha(tela, 0, "Ativo");
        Assert.Equal("Página 1 de 1", Indicador(tela));
        Assert.Equal(new[] { "A2", "A4", "A6" }, Linhas(tela));
        Assert.Equal(new[] { false, false, false, false }, Habilitados(tela));
    }

    [AvaloniaFact]
    public void SemAlarmesOuNenhumQueFiqueMostraOTexto()
    {
        var (tela, _) = Abertura.Abra<ApresentacaoAlarmes>(Controlador(0));
        Assert.True(TextoSemAlarmesVisivel(tela));
        Assert.Empty(Linhas(tela));
        // An empty list reads as page 0 of 0.
        Assert.Equal("Página 0 de 0", Indicador(tela));
        Assert.Equal(new[] { false, false, false, false }, Habilitados(tela));

        (tela, _) = Abertura.Abra<ApresentacaoAlarmes>(Controlador(8));
        // With 8 alarms, "Baixa" keeps only A8, which is "Ativo".
        Escolha(tela, 1, "Baixa");
        Assert.Equal(new[] { "A8" }, Linhas(tela));
        Assert.False(TextoSemAlarmesVisivel(tela));
        // A8 is not "Reconhecido", so nothing is left and the text shows again.
        Escolha(tela, 0, "Reconhecido");
        Assert.Empty(Linhas(tela));
        Assert.True(TextoSemAlarmesVisivel(tela));
        Assert.Equal("Página 0 de 0", Indicador(tela));
        // "Alta" with "Reconhecido" keeps the odd alarms A1..A7.
        Escolha(tela, 1, "Alta");
        Assert.Equal(new[] { "A1", "A3", "A5", "A7" }, Linhas(tela));
        Assert.False(TextoSemAlarmesVisivel(tela));
    }
}
