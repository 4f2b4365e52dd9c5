using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Posicional1P configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoPosicional1P : ComandosPulverizacaoBasica
{
    public ModeloApresentacaoConfiguracaoPosicional1P(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    /// <summary>
    /// Public name for the base's ControladorDaPulverizacao; computed on each read, never cached
    /// here.
    /// </summary>
    public ModeloControladorPulverizacao ModeloControlador => ControladorDaPulverizacao;
}
