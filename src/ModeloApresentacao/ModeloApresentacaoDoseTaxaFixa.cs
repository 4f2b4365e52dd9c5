using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Model of the planned (fixed-rate) dose screen: it edits each product's planned dose.
/// </summary>
public class ModeloApresentacaoDoseTaxaFixa : ModeloApresentacaoDose<IdentidadeTipoControladorPulverizacao>
{
    public ModeloApresentacaoDoseTaxaFixa(ModeloControladorPulverizacao controlador)
        : base(controlador, produto => produto.DosePlanejada, (produto, dose) => produto.DosePlanejada = dose)
    {
    }
}
