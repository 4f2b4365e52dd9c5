using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Incremental3PGuia configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoIncremental3PGuia : ComandosPulverizacao3P
{
    /// <summary>
    /// Takes only the spraying controller, like 3P; ComandosPulverizacao3P receives it unchanged.
    /// </summary>
    public ModeloApresentacaoConfiguracaoIncremental3PGuia(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    public ModeloControladorPulverizacao ModeloControlador => ControladorDaPulverizacao;
}
