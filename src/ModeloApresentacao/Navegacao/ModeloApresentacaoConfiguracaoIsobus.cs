using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Isobus configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoIsobus : ComandosPulverizacao3P
{
    /// <summary>
    /// Built on ComandosPulverizacao3P like the 3P screens, so it inherits the same members.
    /// </summary>
    public ModeloApresentacaoConfiguracaoIsobus(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    public ModeloControladorPulverizacao ModeloControlador => ControladorDaPulverizacao;
}
