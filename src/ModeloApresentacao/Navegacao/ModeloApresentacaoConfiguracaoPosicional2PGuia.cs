using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Posicional2PGuia configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoPosicional2PGuia : ComandosPulverizacao2P
{
    /// <summary>
    /// Takes no ControladorVeiculoGuia, unlike Posicional1PGuia; only the spraying controller is
    /// handed to the base.
    /// </summary>
    public ModeloApresentacaoConfiguracaoPosicional2PGuia(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    public ModeloControladorPulverizacao ModeloControlador => ControladorDaPulverizacao;
}
