/*
 * Avalonia code-behind view bound through its generic base to
 * ModeloApresentacaoConfiguracaoIncremental2PGuia, with both remaining type arguments set to Void.
 */
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

public partial class ApresentacaoConfiguracaoIncremental2PGuia : UserControl<ModeloApresentacaoConfiguracaoIncremental2PGuia, Void, Void>
{
    public ApresentacaoConfiguracaoIncremental2PGuia()
    {
        // Builds the control tree declared in the paired markup file; without it the view stays
        // empty.
        InitializeComponent();
    }
}
