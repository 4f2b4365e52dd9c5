using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Posicional3P configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoPosicional3P : ComandosPulverizacao3P
{
    public ModeloApresentacaoConfiguracaoPosicional3P(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    /// <summary>
    /// Reads the base's ControladorDaPulverizacao each time, so no copy can go stale here.
    /// </summary>
    public ModeloControladorPulverizacao ModeloControlador => ControladorDaPulverizacao;
}
