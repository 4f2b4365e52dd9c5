/*
 * Tests the two dose screens (the planned dose and the sensor dose) through one shared walk, plus
 * the digit-only dose box. The walk lists every product with its dose. It then saves one edit with
 * Salvar and one through the question that Voltar asks, and drops one edit with Não. Back requests
 * are counted through WeakReferenceMessenger, and each popup's state is checked after every step.
 * Input goes through focus, select-all and typed characters, so the boxes filter it as they do for
 * the operator.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using CommunityToolkit.Mvvm.Messaging;
using Exemplo;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Xunit;
using static Testes.Abertura;

namespace Testes;

public class DoseTests
{
    /// <summary>
    /// Both screens run the same walk; only the product property being checked differs.
    /// </summary>
    [AvaloniaFact]
    public void DosePlanejadaEditadaSalvaEVolta() => Percorra<ApresentacaoDoseTaxaFixa>(p => p.DosePlanejada);

    [AvaloniaFact]
    public void DoseSensoresEditadaSalvaEVolta() => Percorra<ApresentacaoDoseSensores>(p => p.DoseSensores);

    /// <summary>
    /// Lists the doses, saves one by Salvar and one from the question of Voltar, drops one by Não,
    /// and goes straight back with nothing unsaved.
    /// </summary>
    private static void Percorra<T>(Func<ProdutoPulverizacao, float?> dose) where T : Control
    {
        var controlador = ControladorExemplo.Crie();
        var (tela, janela) = Abertura.Abra<T>(controlador);
        var produtos = controlador.Produtos;
        var caixas = Caixas(tela);
        // Each box's product name and text must match the product's name and dose, in order.
        Assert.Equal(produtos.Select(p => $"{p.Nome} {dose(p)}"), caixas.Select(c => $"{Nome(c)} {c.Text}"));
        var salvar = tela.GetVisualDescendants().OfType<VButton>().Single(b => b.Name == "SaveButton");
        var voltas = ContaVoltas(tela);
        // Salvar stays disabled until something is edited.
        Assert.False(salvar.IsEffectivelyEnabled);
        // With nothing unsaved, Voltar goes back at once: one request and no question.
        Clique(janela, Voltar(tela));
        Assert.Equal(1, voltas());
        Assert.False(Host(tela, "PopupPerguntarSeVoltarSemSalvar").IsOpen);

        Digite(janela, caixas[0], "150");
        Assert.True(salvar.IsEffectivelyEnabled);
        // Saving writes 150, disables Salvar again and opens the save popup, which Fechar closes.
        Clique(janela, salvar);
        Assert.Equal(150, dose(produtos[0]));
        Assert.False(salvar.IsEffectivelyEnabled);
        Clique(janela, Botao(tela, "SalvarPopUp", StringsLiquido.Fechar));
        Assert.False(Host(tela, "SalvarPopUp").IsOpen);

        Digite(janela, caixas[1], "90");
        // With an unsaved edit, Voltar asks first. Choosing Salvar saves 90 and shows the save
        // popup but sends no back request, so the count stays 1.
        Clique(janela, Voltar(tela));
        Clique(janela, Botao(tela, "PopupPerguntarSeVoltarSemSalvar", StringsLiquido.Salvar));
        Assert.Equal(90, dose(produtos[1]));
        Assert.False(Host(tela, "PopupPerguntarSeVoltarSemSalvar").IsOpen);
        Clique(janela, Botao(tela, "SalvarPopUp", StringsLiquido.Fechar));
        Assert.False(Host(tela, "SalvarPopUp").IsOpen);
        Assert.Equal(1, voltas());

        Digite(janela, caixas[2], "7");
        Clique(janela, Voltar(tela));
        // Não drops the typed 7 and goes back, which makes two requests.
        Clique(janela, Botao(tela, "PopupPerguntarSeVoltarSemSalvar", StringsLiquido.ConfigControlFluxoIncrementalPopupNao));
        Assert.Equal(2, voltas());
        Assert.False(Host(tela, "PopupPerguntarSeVoltarSemSalvar").IsOpen);
        Assert.NotEqual(7, dose(produtos[2]));
    }

    [AvaloniaFact]
    public void CaixaDeDoseSoAceitaDigitosEVaziaSalvaSemDose()
    {
        var controlador = new ModeloControladorPulverizacao();
        controlador.Produtos.Add(new ProdutoPulverizacao { Nome = "A", DosePlanejada = 80.6f });
        controlador.Produtos.Add(new ProdutoPulverizacao { Nome = "B" });
        var (tela, janela) = Abertura.Abra<ApresentacaoDoseTaxaFixa>(controlador);
        var caixas = Caixas(tela);
        // A dose of 80.6 shows rounded as "81", and a product with no dose shows a null text.
        Assert.Equal(new[] { "81", null }, caixas.Select(c => c.Text));

        // Typed characters other than digits are dropped: "1a-2.3 4567" becomes "123456".
        Digite(janela, caixas[1], "1a-2.3 4567");
        Assert.Equal("123456", caixas[1].Text);
        // Setting the text from code is also refused when it has a non-digit, and the old text
        // stays.
        caixas[1].Text = "12x";
        Assert.Equal("123456", caixas[1].Text);

        // An empty string only selects all, so the Backspace that follows clears the box.
        Digite(janela, caixas[0], "");
        janela.KeyPress(Key.Back, RawInputModifiers.None);
        Assert.Equal("", caixas[0].Text);
        Assert.Null(caixas[0].ValorNumerico);
        // Saving an empty box clears the dose to null, while the other product gets 123456.
        Clique(janela, tela.GetVisualDescendants().OfType<VButton>().Single(b => b.Name == "SaveButton"));
        Assert.Null(controlador.Produtos[0].DosePlanejada);
        Assert.Equal(123456f, controlador.Produtos[1].DosePlanejada);
    }

    /// <summary>
    /// The boxes come in visual order, which is the order of the products.
    /// </summary>
    private static IntegerNumericNullTextBox[] Caixas(Control tela) =>
        tela.GetVisualDescendants().OfType<IntegerNumericNullTextBox>().ToArray();

    /// <summary>
    /// The box's panel sits in an outer panel whose first TextBlock holds the product name.
    /// </summary>
    private static string? Nome(Control caixa) =>
        caixa.FindAncestorOfType<StackPanel>()!.FindAncestorOfType<StackPanel>()!.Children.OfType<TextBlock>().First().Text;

    private static DialogHost Host(Control tela, string nome) =>
        tela.GetVisualDescendants().OfType<DialogHost>().Single(h => h.Name == nome);

    /// <summary>
    /// Buttons are matched by text inside the named popup only, since several popups have a Salvar
    /// or Fechar.
    /// </summary>
    private static VButton Botao(Control tela, string host, string texto) =>
        Host(tela, host).GetVisualDescendants().OfType<VButton>().Single(b => b.VText == texto);

    private static VButton Voltar(Control tela) =>
        tela.GetVisualDescendants().OfType<VButton>().Single(b => b.VText == StringsLiquido.Voltar);

    /// <summary>
    /// Counts the screen's requests to go back.
    /// </summary>
    private static Func<int> ContaVoltas(Control tela)
    {
        // Only requests whose model is this screen's DataContext count, so requests from other
        // screens are left out.
        var voltas = 0;
        var recebedor = new object();
        WeakReferenceMessenger.Default.Register<SolicitacaoVoltar>(recebedor, (_, m) => voltas += m.ModeloApresentacao == tela.DataContext ? 1 : 0);
        // WeakReferenceMessenger holds the recipient weakly. Keeping it alive inside the returned
        // counter keeps the registration working for as long as the counter is used.
        return () => { GC.KeepAlive(recebedor); return voltas; };
    }

    /// <summary>
    /// Selects all in the box and types over it, as the operator does.
    /// </summary>
    private static void Digite(Window janela, TextBox caixa, string texto)
    {
        // Focus and select-all make the typed characters replace the old text.
        caixa.Focus();
        caixa.SelectAll();
        foreach (var letra in texto)
            janela.KeyTextInput(letra.ToString());
        // Each character went as its own text input event, so the box filtered every one.
        Dispatcher.UIThread.RunJobs();
    }

}
