using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;

/// <summary>
/// Base of the models whose panel shows the doses of three products.
/// </summary>
public abstract class ComandosPulverizacao3P : ComandosPulverizacao2P
{
    protected ComandosPulverizacao3P(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    public float DoseProduto3
    {
        get => LeiaDose(2);
        set => EscrevaDose(2, value);
    }
}
