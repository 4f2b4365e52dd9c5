/*
 * Keeps the liquid report's figures current: it receives the controller's cycle and speed messages
 * from the default messenger and copies them into one ApresentacaoCiclo object, whose property
 * changes the screen binds to.
 */
using CommunityToolkit.Mvvm.Messaging;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.ControladorPulverizacao;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.Sensores;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Model of the liquid indicators report: the figures of the controller's last messages.
/// </summary>
public class ModeloApresentacaoRelatorioIndicadoresLiquido :
    ModeloApresentacaoBase<IdentidadeTipoControladorPulverizacao>,
    IRecipient<IMensagemCicloPulverizacao>,
    IRecipient<IMensagemSensorVelocidade>
{
    /// <summary>
    /// The messenger holds the model weakly, so the registration lasts while the screen keeps it.
    /// </summary>
    public ModeloApresentacaoRelatorioIndicadoresLiquido()
    {
        // Registering per message type routes each message to its matching Receive overload;
        // without it no figure would ever change.
        WeakReferenceMessenger.Default.Register<IMensagemCicloPulverizacao>(this);
        WeakReferenceMessenger.Default.Register<IMensagemSensorVelocidade>(this);
    }

    public ModeloApresentacaoCiclo ApresentacaoCiclo { get; } = new();

    /// <summary>
    /// Speed messages touch only the speed, so it and the cycle figures can come from different
    /// moments.
    /// </summary>
    public void Receive(IMensagemSensorVelocidade message) => ApresentacaoCiclo.VelocidadeKmH = message.VelocidadeKmH;

    public void Receive(IMensagemCicloPulverizacao message)
    {
        // Each field is copied as it arrives and keeps the last cycle message's value until the
        // next one.
        ApresentacaoCiclo.IdentificadorTipoPulverizacao = message.IdentificadorTipoPulverizacao;
        ApresentacaoCiclo.PorcentagemErroDose = message.PorcentagemErroDose;
        ApresentacaoCiclo.LitrosPorHectareAlvo = message.LitrosPorHectareAlvo;
        ApresentacaoCiclo.LitrosPorHectareReal = message.LitrosPorHectareReal;
        ApresentacaoCiclo.LitrosPorMinutoAlvo = message.LitrosPorMinutoAlvo;
        ApresentacaoCiclo.LitrosPorMinutoReal = message.LitrosPorMinutoReal;
        ApresentacaoCiclo.RotacoesPorMinuto = message.RotacoesPorMinuto;
        ApresentacaoCiclo.PressaoEmAtmosferas = message.PressaoEmAtmosferas;
    }
}
