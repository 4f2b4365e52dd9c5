using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Controladores;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

/// <summary>
/// Model of the Posicional1PGuia configuration screen.
/// </summary>
public class ModeloApresentacaoConfiguracaoPosicional1PGuia : ComandosPulverizacaoBasica
{
    public ModeloApresentacaoConfiguracaoPosicional1PGuia(ModeloControladorPulverizacao controlador, ControladorVeiculoGuia navegacao)
        : base(controlador)
    {
        // Set only here, so ControladorNavegacao stays fixed for this model's life; a null
        // navegacao is accepted and shows up as null.
        ControladorNavegacao = navegacao;
    }

    public ModeloControladorPulverizacao ControladorPulverizacao => ControladorDaPulverizacao;

    public ControladorVeiculoGuia ControladorNavegacao { get; }
}
