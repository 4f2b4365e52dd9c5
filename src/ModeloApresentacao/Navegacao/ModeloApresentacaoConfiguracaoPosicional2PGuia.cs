using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Posicional2PGuia configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoPosicional2PGuia : ComandosPulverizacaoBasica
{
    public ModeloApresentacaoConfiguracaoPosicional2PGuia(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    public ModeloControladorPulverizacao ModeloControlador => ControladorDaPulverizacao;

    public float DoseProduto1
    {
        get => LeiaDose(0);
        set => EscrevaDose(0, value, nameof(DoseProduto1));
    }

    public float DoseProduto2
    {
        get => LeiaDose(1);
        set => EscrevaDose(1, value, nameof(DoseProduto2));
    }
}
