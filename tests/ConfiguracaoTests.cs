/*
 * Tests the spraying configuration screens. Each variant is opened through Terminal and Abertura,
 * and its named template parts are found in the visual tree. Taps are raised straight on those
 * parts, and the test checks which sibling panels hide or reappear, that dose edits reach the
 * model and the controller, and what the guided variant adds. The guided variant adds a realign
 * menu, a right-hand menu and an import popup closed by a model command. A last test checks that
 * applying a template that lacks a required part throws with the missing part's name.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Exemplo;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Apresentacao.Avalonia.Componentes.Navegacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Configuracao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;
using Xunit;

namespace Testes;

public class ConfiguracaoTests
{
    /// <summary>
    /// Single throws if no part has this name or more than one does.
    /// </summary>
    private static T Parte<T>(Control tela, string nome) where T : Control =>
        tela.GetVisualDescendants().OfType<T>().Single(c => c.Name == nome);

    private static void Toque(Control controle)
    {
        // Tapped is raised straight on the control with no pointer data, so hit testing and
        // overlapping controls play no part.
        controle.RaiseEvent(new TappedEventArgs(InputElement.TappedEvent, null!));
        // The run of jobs lets visibility changes that the tap posts settle before the asserts.
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>
    /// Opens the screen and checks what every panel does: its name and doses shown, the map handed
    /// to the model, each dose edited reaching model and controller, and the panels' shared rules.
    /// </summary>
    private static Control AbraEConfira<T>(string nome, int produtos) where T : Control
    {
        var controlador = ControladorExemplo.Crie();
        var (tela, _) = Abertura.Abra<T>(controlador);
        // The cast throws if the screen's model is not a ComandosPulverizacaoBasica.
        var modelo = (ComandosPulverizacaoBasica)tela.DataContext!;
        Assert.Contains(tela.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == nome);
        // Checks identity, not equality: the model must hold the very map component that the
        // template shows.
        Assert.Same(tela.GetVisualDescendants().OfType<Mapa3DLightComponent>().Single(), modelo.Mapa);

        var dose = Parte<PainelExpansivel>(tela, "PART_panelDose");
        var caixas = dose.GetVisualDescendants().OfType<TextBox>().ToArray();
        // The example controller's doses read 120, 80 and 60. Take trims these to the panel's
        // product count, and the panel must show exactly that many boxes.
        Assert.Equal(new[] { "120", "80", "60" }.Take(produtos), caixas.Select(c => c.Text));
        for (var i = 0; i < produtos; i++)
            caixas[i].Text = $"{150 + i}";
        Dispatcher.UIThread.RunJobs();
        // The edited text reaches the controller's products as float? doses.
        Assert.Equal(Enumerable.Range(150, produtos).Select(d => (float?)d), controlador.Produtos.Take(produtos).Select(p => p.DosePlanejada));
        // The model's first dose follows the first box.
        Assert.Equal(150, modelo.DoseProduto1);

        var tempo = Parte<InfoTempoLiquido>(tela, "PART_panelTempo");
        var alarme = Parte<VButton>(tela, "PART_panelAlarme");
        // Expanding the time panel hides the dose panel and the alarm button, and a second tap
        // restores them; the dose panel does the same to the other two.
        Toque(tempo);
        Assert.False(dose.IsVisible || alarme.IsVisible);
        Toque(tempo);
        Assert.True(dose.IsVisible && alarme.IsVisible);
        Toque(dose);
        Assert.False(tempo.IsVisible || alarme.IsVisible);
        Toque(dose);
        Assert.True(tempo.IsVisible && alarme.IsVisible);

        var status = Parte<InfoControladorStatus>(tela, "PART_panelStatus");
        var corte = Parte<VStatusButton>(tela, "PART_botaoCorte");
        // Expanding the status panel hides the cut button until it collapses.
        Toque(status);
        Assert.False(corte.IsVisible);
        Toque(status);
        Assert.True(corte.IsVisible);
        return tela;
    }

    /// <summary>
    /// Without guidance the expanded map hides the sections (and the top menu where told) until
    /// it collapses.
    /// </summary>
    private static void ConfiraMapa(Control tela, bool escondeMenu)
    {
        var mapa = Parte<ControleMapa>(tela, "PART_cortroleMapa");
        var secoes = Parte<ControleSecoes>(tela, "PART_controleSecoes");
        var menu = Parte<PainelExpansivel>(tela, "PART_botaoSuperior");
        // Expanding the map always hides the sections; the top menu hides only when escondeMenu is
        // set.
        Toque(mapa);
        Assert.False(secoes.IsVisible);
        Assert.Equal(!escondeMenu, menu.IsVisible);
        Toque(mapa);
        Assert.True(secoes.IsVisible && menu.IsVisible);
    }

    [AvaloniaFact]
    public void CadaTipoDePainelMostraNomeEDosesEGuardaSuasRegras()
    {
        // The one-product incremental screen keeps its top menu, and the two- and three-product
        // screens hide it.
        ConfiraMapa(AbraEConfira<ApresentacaoConfiguracaoIncremental1P>("Fertil Incremental 1P", 1), false);
        ConfiraMapa(AbraEConfira<ApresentacaoConfiguracaoPosicional2P>("Fertil Posicional 2", 2), true);
        ConfiraMapa(AbraEConfira<ApresentacaoConfiguracaoIncremental3P>("Fertil Incremental 3P", 3), true);

        var guia = AbraEConfira<ApresentacaoConfiguracaoPosicional1PGuia>("Fertil Posicional 1P com Guia", 1);
        var mapa = Parte<ControleMapa>(guia, "PART_cortroleMapa");
        var direita = Parte<MenuDireitaGuia>(guia, "PART_barraDireita");
        var realinhar = direita.GetVisualDescendants().OfType<Button>().Single(b => b.Content as string == "Realinhar");
        // With the map expanded, a Realinhar click opens the realign menu and collapses the map.
        Toque(mapa);
        realinhar.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        Assert.True(direita.MenuRealinharVisible);
        Assert.False(mapa.IsExpanded);
        // The next tap on the map closes the realign menu again.
        Toque(mapa);
        Assert.False(direita.MenuRealinharVisible);
        // A tap on the 3D map itself hides the right-hand menu.
        Toque(Parte<Mapa3DLightComponent>(guia, "PART_Mapa3DLightComponent"));
        Assert.False(direita.MenuDireitaVisible);

        var popup = Parte<DialogHost>(guia, "PART_ImportarArquivosPopUp");
        // The popup opens by its own command and must close through the navigation model's
        // command, which shows the two are wired together.
        popup.OpenDialogCommand.Execute(null);
        ((ModeloApresentacaoConfiguracaoPosicional1PGuia)guia.DataContext!).ControladorNavegacao.ComandoCloseImportarPopup!.Execute(null);
        Dispatcher.UIThread.RunJobs();
        Assert.False(popup.IsOpen);
    }

    /// <summary>
    /// A host that shows the guidance screen before it gives the model: the panel's template comes
    /// first, and the popup's close command reaches the navigation model when it arrives.
    /// </summary>
    [AvaloniaFact]
    public void PainelComGuiaMostradoAntesDoModeloRecebeOFecharDoPopup()
    {
        // Built through Terminal without Abertura, so the model can be removed before the screen
        // first shows.
        var tela = new Terminal(ControladorExemplo.Crie()).AbraTela(typeof(ApresentacaoConfiguracaoPosicional1PGuia));
        var modelo = (ModeloApresentacaoConfiguracaoPosicional1PGuia)tela.DataContext!;
        // With no model, the template applies first and the model arrives only afterwards.
        tela.DataContext = null;
        new Window { Width = 1280, Height = 800, Content = tela }.Show();
        Dispatcher.UIThread.RunJobs();

        tela.DataContext = modelo;
        Dispatcher.UIThread.RunJobs();
        var popup = Parte<DialogHost>(tela, "PART_ImportarArquivosPopUp");
        popup.OpenDialogCommand.Execute(null);
        // The close command must reach the popup even though the model was set after the template.
        modelo.ControladorNavegacao.ComandoCloseImportarPopup!.Execute(null);
        Dispatcher.UIThread.RunJobs();
        Assert.False(popup.IsOpen);
    }

    [AvaloniaFact]
    public void TemplateSemUmaParteFalhaComAVerificacao()
    {
        // The template holds only the time part.
        var painel = new Pulverizacao3PSemGuia
        {
            Template = new FuncControlTemplate<Pulverizacao3PSemGuia>((_, nomes) =>
                new InfoTempoLiquido { Name = "PART_panelTempo" }.RegisterInNameScope(nomes))
        };

        // The template check runs during ApplyTemplate, and the message names panelDose, a part
        // the template lacks, without the PART_ prefix.
        var erro = Assert.Throws<InvalidOperationException>(() => painel.ApplyTemplate());
        Assert.Equal("panelDose: O template nao foi encontrado", erro.Message);
    }
}
