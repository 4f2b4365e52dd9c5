/*
 * Avalonia code-behind for a view typed by its generic base to a presentation model, with both
 * remaining type arguments set to Void.
 */
namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

public partial class ApresentacaoConfiguracaoIncremental3PGuia : Solribex.Apresentacao.Avalonia.Preview.UserControl<Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao.ModeloApresentacaoConfiguracaoIncremental3PGuia, Void, Void>
{
    public ApresentacaoConfiguracaoIncremental3PGuia()
    {
        // Loads the paired axaml markup, so the named controls exist only after this call.
        InitializeComponent();
    }
}
