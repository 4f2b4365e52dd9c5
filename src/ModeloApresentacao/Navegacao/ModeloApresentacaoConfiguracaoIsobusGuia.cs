using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the IsobusGuia configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoIsobusGuia : ComandosPulverizacao3P
{
    /// <summary>
    /// Same base as Isobus; no ControladorVeiculoGuia is taken, only the spraying controller is
    /// passed on.
    /// </summary>
    public ModeloApresentacaoConfiguracaoIsobusGuia(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    public ModeloControladorPulverizacao ModeloControlador => ControladorDaPulverizacao;
}
