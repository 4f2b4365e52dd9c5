/*
 * Code-behind for a partial Avalonia control whose generic base ties it to
 * ModeloApresentacaoRelatorioIndicadoresLiquido, IdentidadeTipoControladorPulverizacao and Void.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;

public partial class ApresentacaoRelatorioIndicadoresLiquido : UserControl<ModeloApresentacaoRelatorioIndicadoresLiquido, IdentidadeTipoControladorPulverizacao, Void>
{
    public ApresentacaoRelatorioIndicadoresLiquido()
    {
        // Loads the paired .axaml markup, so named child controls exist only after this call.
        InitializeComponent();
    }
}
