using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Posicional2P configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoPosicional2P : ComandosPulverizacao2P
{
    public ModeloApresentacaoConfiguracaoPosicional2P(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    /// <summary>
    /// Named ControladorPulverizacao here; it is the base's ControladorDaPulverizacao, read again
    /// on each access.
    /// </summary>
    public ModeloControladorPulverizacao ControladorPulverizacao => ControladorDaPulverizacao;
}
