using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Controladores;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Incremental1PGuia configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoIncremental1PGuia : ComandosPulverizacaoBasica
{
    public ModeloApresentacaoConfiguracaoIncremental1PGuia(ModeloControladorPulverizacao controlador, ControladorVeiculoGuia navegacao)
        : base(controlador)
    {
        // Set only here, so ModeloNavegacao never changes; navegacao is not checked, so a null
        // argument yields a null property.
        ModeloNavegacao = navegacao;
    }

    public ModeloControladorPulverizacao ModeloControlador => ControladorDaPulverizacao;

    public ControladorVeiculoGuia ModeloNavegacao { get; }
}
