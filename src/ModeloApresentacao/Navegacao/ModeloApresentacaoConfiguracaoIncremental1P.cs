/*
 * Gives the one-product configuration screen its model: the base supplies only the first product's
 * dose, and ModeloControlador makes public the controller that the base keeps protected.
 */
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Incremental1P configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoIncremental1P : ComandosPulverizacaoBasica
{
    public ModeloApresentacaoConfiguracaoIncremental1P(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    public ModeloControladorPulverizacao ModeloControlador => ControladorDaPulverizacao;
}
