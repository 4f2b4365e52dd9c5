using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;

/// <summary>
/// Base of the models whose panel also shows the second product's dose.
/// </summary>
public abstract class ComandosPulverizacao2P : ComandosPulverizacaoBasica
{
    protected ComandosPulverizacao2P(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    public float DoseProduto2
    {
        get => LeiaDose(1);
        set => EscrevaDose(1, value);
    }
}
