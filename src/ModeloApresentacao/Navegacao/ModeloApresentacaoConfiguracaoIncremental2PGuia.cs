using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Incremental2PGuia configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoIncremental2PGuia : ComandosPulverizacao2P
{
    /// <summary>
    /// Unlike the 1PGuia screens, this takes no ControladorVeiculoGuia; only the spraying
    /// controller reaches the base.
    /// </summary>
    public ModeloApresentacaoConfiguracaoIncremental2PGuia(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    public ModeloControladorPulverizacao Controlador => ControladorDaPulverizacao;
}
