using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Incremental2P configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoIncremental2P : ComandosPulverizacao2P
{
    public ModeloApresentacaoConfiguracaoIncremental2P(ModeloControladorPulverizacao controlador)
        : base(controlador)
    {
    }

    /// <summary>
    /// Same object as the base's ControladorDaPulverizacao, read again on every access; only the
    /// name differs.
    /// </summary>
    public ModeloControladorPulverizacao Controlador => ControladorDaPulverizacao;
}
