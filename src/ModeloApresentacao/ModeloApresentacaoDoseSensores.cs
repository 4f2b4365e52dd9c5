using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Model of the dose for sensors screen: it edits each product's dose for the sensors.
/// </summary>
public class ModeloApresentacaoDoseSensores : ModeloApresentacaoDose<ModeloControladorPulverizacao>
{
    public ModeloApresentacaoDoseSensores(ModeloControladorPulverizacao controlador)
        : base(controlador, produto => produto.DoseSensores, (produto, dose) => produto.DoseSensores = dose)
    {
    }
}
