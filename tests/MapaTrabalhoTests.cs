/*
 * Tests the work map screen: the legend built from product, sensor and tolerance, the information
 * popup driven by controller messages, zoom and centring, and the error shown for a product
 * without a dose. Abra keeps the opened window in a field, and Dispose closes it after each test,
 * since xUnit makes a new instance and disposes it for every test. Combos come back in visual
 * order: product, sensor, tolerance. Messages go through WeakReferenceMessenger.Default, and each
 * send is followed by a run of dispatcher jobs so that posted UI updates show before the asserts.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using CommunityToolkit.Mvvm.Messaging;
using Exemplo;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.PopUp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.ControladorPulverizacao;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.Sensores;
using Xunit;
using M = Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.ModeloApresentacaoMapaTrabalho;

namespace Testes;

public class MapaTrabalhoTests : IDisposable
{
    /// <summary>
    /// Holds the window of the last screen opened; Toque and Dispose both use it.
    /// </summary>
    private Window? janelaAberta;

    /// <summary>
    /// The screen's window closes even when the test fails: its error host must not outlive it.
    /// </summary>
    public void Dispose() => janelaAberta?.Close();

    private ApresentacaoMapaTrabalho Abra(ModeloControladorPulverizacao? controlador = null)
    {
        (var tela, janelaAberta) = Abertura.Abra<ApresentacaoMapaTrabalho>(controlador);
        return tela;
    }

    private static VComboBox[] Combos(Control tela) => tela.GetVisualDescendants().OfType<VComboBox>().ToArray();

    private static void Escolha(VComboBox combo, string item)
    {
        combo.SelectedItem = item;
        Dispatcher.UIThread.RunJobs();
    }

    private void Toque(Visual alvo) => Abertura.Clique(janelaAberta!, alvo);

    /// <summary>
    /// A popup's content can be hidden or detached, so it counts as shown only when it has a visual
    /// root and is effectively visible.
    /// </summary>
    private static bool Mostrado(Visual controle) => controle.GetVisualRoot() is not null && controle.IsEffectivelyVisible;

    /// <summary>
    /// Only visible text blocks are read, and a null text reads as "".
    /// </summary>
    private static string[] Textos(Visual raiz) =>
        raiz.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible).Select(t => t.Text ?? "").ToArray();

    /// <summary>
    /// Each legend row as "from até to".
    /// </summary>
    private static string[] Faixas(Control tela) =>
        tela.GetVisualDescendants().OfType<ItemsControl>().Single(i => i is not ComboBox).GetVisualDescendants()
            .OfType<Grid>().Select(l => string.Join(" ", Textos(l))).ToArray();

    /// <summary>
    /// Pairs consecutive edges: (84, 96, 108) gives "84.00 até 96.00" and "96.00 até 108.00". The
    /// invariant culture set for the tests makes the decimal separator a point.
    /// </summary>
    private static string[] Esperadas(params double[] bordas) =>
        bordas.Zip(bordas.Skip(1), (de, ate) => $"{de:F2} até {ate:F2}").ToArray();

    [AvaloniaFact]
    public void ProdutoSensorELegendaMostramAsFaixasNaUnidadeDoSensor()
    {
        var tela = Abra();
        var combos = Combos(tela);
        Escolha(combos[0], "Herbicida");
        Escolha(combos[1], M.SensorVazao);
        // Without a tolerance chosen, there is no legend yet.
        Assert.Empty(Faixas(tela));

        // SelectedItem is set without running jobs, so the loading flag can be caught on before
        // the posted work clears it.
        combos[2].SelectedItem = "Tolerância 10%";
        Assert.True(tela.ModeloApresentacao.EstaCarregando);
        Dispatcher.UIThread.RunJobs();
        Assert.False(tela.ModeloApresentacao.EstaCarregando);
        // The edges are 0.7, 0.8, 0.9, 1.1, 1.2 and 1.3 times 120, so the middle row spans the 10%
        // tolerance on either side.
        Assert.Equal(Esperadas(84, 96, 108, 132, 144, 156), Faixas(tela));
        Assert.Contains("(L/ha)", Textos(tela));
        // The first 32-wide border is the first legend row's colour swatch.
        var cor = tela.GetVisualDescendants().OfType<Border>().First(b => b.Width == 32).Background;
        Assert.Equal(Color.Parse("#E53935"), ((ISolidColorBrush)cor!).Color);

        // Another product keeps the legend; another sensor keeps it too, in its own unit.
        Escolha(combos[0], "Fungicida");
        // The product changes without the tolerance being chosen again, and the legend is rebuilt:
        // the same factors times 80.
        Assert.Equal(Esperadas(56, 64, 72, 88, 96, 104), Faixas(tela));
        Escolha(combos[1], M.SensorRpm);
        // The RPM sensor gives the same factors times 540.
        Assert.Equal(Esperadas(378, 432, 486, 594, 648, 702), Faixas(tela));
        Assert.Contains("(RPM)", Textos(tela));

        // A legend longer than the panel's row scrolls inside it.
        for (var i = 0; i < 10; i++)
            tela.ModeloApresentacao.ItensLegenda.Add(new ItemLegenda("#E53935", i, i + 1));
        tela.UpdateLayout();
        var rolagem = tela.GetVisualDescendants().OfType<ScrollViewer>().Single(r => r.Content is ItemsControl);
        // After ten more rows, the list's bottom stays inside the panel while its content is
        // taller than the visible part, so it scrolls.
        Assert.True(rolagem.Bounds.Bottom <= 587 && rolagem.Extent.Height > rolagem.Viewport.Height);
    }

    [AvaloniaFact]
    public void MensagensDoControladorMudamOPopupDeInformacoes()
    {
        // A screen that the container made but the host has not yet given its model hears them too.
        var semModelo = new Terminal(ControladorExemplo.Crie()).Telas.GetRequiredService<ApresentacaoMapaTrabalho>();
        var tela = Abra();
        var mapa = tela.GetVisualDescendants().OfType<PopupArea>().Single();
        // The popup is hidden until the map is tapped.
        Assert.False(Mostrado(mapa.Popup!));
        Toque(mapa);
        Assert.True(Mostrado(mapa.Popup));

        WeakReferenceMessenger.Default.Send<IMensagemSensorVelocidade>(new MensagemSensorVelocidade(7.5));
        WeakReferenceMessenger.Default.Send<IMensagemCicloPulverizacao>(new MensagemCicloPulverizacao("Taxa fixa", 2.5, 120, 123, 28.8, 29.52, 540, 3));
        Dispatcher.UIThread.RunJobs();
        var textos = Textos(mapa.Popup);
        // Speed 7.5, real 123 L/ha, error 2.5% and real 29.52 L/min must each show with two
        // decimals.
        Assert.All(new[] { 7.5, 123, 2.5, 29.52 }, v => Assert.Contains($"{v:F2}", textos));
        // Keeps the unshown screen alive past the sends, so the messenger's weak reference still
        // reaches it.
        GC.KeepAlive(semModelo);

        // A tap outside the map hides the popup.
        Toque(tela.GetVisualDescendants().OfType<TextBlock>().First(t => t.Text == "Intervalo"));
        Assert.False(Mostrado(mapa.Popup));
    }

    [AvaloniaFact]
    public void ZoomECentroMudamAVistaDoMapa()
    {
        var tela = Abra();
        var componente = tela.GetVisualDescendants().OfType<Mapa3DLightComponent>().Single();
        Button Botao(ICommand comando) => tela.GetVisualDescendants().OfType<Button>().Single(b => b.Command == comando);
        var modelo = tela.ModeloApresentacao;

        // Two zoom-ins and one zoom-out leave the zoom at 1.25, and centring is off until the
        // centre button is tapped.
        Toque(Botao(modelo.ComandoZoomIn));
        Toque(Botao(modelo.ComandoZoomIn));
        Toque(Botao(modelo.ComandoZoomOut));
        Assert.Equal(1.25, componente.Zoom);
        Assert.False(componente.Centralizado);
        Toque(Botao(modelo.ComandoCentralizarView));
        Assert.True(componente.Centralizado);
    }

    [AvaloniaFact]
    public void ProdutoSemDoseMostraErroEFecharVolta()
    {
        var controlador = ControladorExemplo.Crie();
        // A product with no dose is added to the example ones.
        controlador.Produtos.Add(new ProdutoPulverizacao { Nome = "Adjuvante" });
        var tela = Abra(controlador);
        var voltou = 0;
        var destinatario = new object();
        WeakReferenceMessenger.Default.Register<SolicitacaoVoltar>(destinatario, (_, m) => voltou += m.ModeloApresentacao == tela.DataContext ? 1 : 0);

        var combos = Combos(tela);
        Escolha(combos[1], M.SensorVazao);
        Escolha(combos[0], "Adjuvante");
        var dialogo = tela.GetVisualDescendants().OfType<DialogHost>().Single();
        // Picking that product opens the error dialog and builds no sensor legend, and the screen
        // does not go back yet.
        Assert.True(dialogo.IsOpen);
        Assert.Contains("O produto Adjuvante não tem dose configurada", Textos(dialogo));
        Assert.Empty(tela.ModeloApresentacao.LegendasSensores);
        Assert.Equal(0, voltou);

        // The dialog's only button closes it and sends exactly one back request for this screen.
        Toque(dialogo.GetVisualDescendants().OfType<Button>().Single());
        Assert.False(dialogo.IsOpen);
        Assert.Equal(1, voltou);
        // The recipient is unregistered so its handler does not keep counting in later tests.
        WeakReferenceMessenger.Default.UnregisterAll(destinatario);
    }
}
