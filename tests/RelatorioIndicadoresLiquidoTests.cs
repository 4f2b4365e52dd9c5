/*
 * Opens the liquid-indicators report screen, feeds it a speed message and a spraying-cycle message
 * through the default messenger, checks the formatted texts, then presses its only button and
 * expects a back request naming the screen's model.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using CommunityToolkit.Mvvm.Messaging;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.ControladorPulverizacao;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.Sensores;
using Xunit;

namespace Testes;

public class RelatorioIndicadoresLiquidoTests
{
    [AvaloniaFact]
    public void MostraAsMensagensDoControladorEVolta()
    {
        var (tela, _) = Abertura.Abra<ApresentacaoRelatorioIndicadoresLiquido>();
        // Rebuilt on each call, so it reads the texts as they are after the latest jobs.
        string[] Textos() => tela.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text ?? "").ToArray();

        WeakReferenceMessenger.Default.Send<IMensagemSensorVelocidade>(new MensagemSensorVelocidade(7.5));
        WeakReferenceMessenger.Default.Send<IMensagemCicloPulverizacao>(new MensagemCicloPulverizacao("Taxa fixa", 2.5, 120, 123, 27, 27.68, 540, 3.1));
        Dispatcher.UIThread.RunJobs();
        // Values show with two decimals and units, for example 7.5 as 7.50 and 123 as 123.00 L/ha.
        Assert.Contains("7.50", Textos());
        Assert.Contains("123.00 L/ha", Textos());
        Assert.Contains("2.50 %", Textos());
        Assert.Contains("27.68 L/min", Textos());
        Assert.Contains("Taxa fixa", Textos());

        var voltou = false;
        // The OR keeps a match once set, so a later request for another model cannot clear it.
        WeakReferenceMessenger.Default.Register<SolicitacaoVoltar>(this, (_, m) => voltou |= m.ModeloApresentacao == tela.DataContext);
        // Single throws unless exactly one VButton is present.
        tela.GetVisualDescendants().OfType<VButton>().Single().Command!.Execute(null);
        Assert.True(voltou);
        WeakReferenceMessenger.Default.UnregisterAll(this);
    }
}
