/*
 * Code-behind for a user control whose base is typed with
 * ModeloApresentacaoConfiguracaoPosicional3PGuia and two Void arguments.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

public partial class ApresentacaoConfiguracaoPosicional3PGuia :
           UserControl<
           ModeloApresentacaoConfiguracaoPosicional3PGuia, Void, Void>
{
    public ApresentacaoConfiguracaoPosicional3PGuia()
    {
        // Loads the matching markup, so named controls exist only after this call.
        InitializeComponent();
    }
}
