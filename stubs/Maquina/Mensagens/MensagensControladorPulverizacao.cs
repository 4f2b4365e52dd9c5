// Stand-in for the maker's Solribex.Maquina.Mensagens.ModuloControladorPulverizacao: the messages
// that the spraying controller sends through the messenger.
namespace Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.ControladorPulverizacao
{
    /// <summary>
    /// The figures of one spraying cycle.
    /// </summary>
    public interface IMensagemCicloPulverizacao
    {
        string IdentificadorTipoPulverizacao { get; }
        double PorcentagemErroDose { get; }
        double LitrosPorHectareAlvo { get; }
        double LitrosPorHectareReal { get; }
        double LitrosPorMinutoAlvo { get; }
        double LitrosPorMinutoReal { get; }
        double RotacoesPorMinuto { get; }
        double PressaoEmAtmosferas { get; }
    }

    public sealed record MensagemCicloPulverizacao(
        string IdentificadorTipoPulverizacao,
        double PorcentagemErroDose,
        double LitrosPorHectareAlvo,
        double LitrosPorHectareReal,
        double LitrosPorMinutoAlvo,
        double LitrosPorMinutoReal,
        double RotacoesPorMinuto,
        double PressaoEmAtmosferas) : IMensagemCicloPulverizacao;
}

namespace Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.Sensores
{
    /// <summary>
    /// The speed that the speed sensor reads.
    /// </summary>
    public interface IMensagemSensorVelocidade
    {
        double VelocidadeKmH { get; }
    }

    public sealed record MensagemSensorVelocidade(double VelocidadeKmH) : IMensagemSensorVelocidade;
}
