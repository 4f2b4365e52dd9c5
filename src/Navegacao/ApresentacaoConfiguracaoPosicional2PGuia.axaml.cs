/*
 * Code-behind for a view whose layout lives in the paired XAML markup; the generic base ties it to
 * ModeloApresentacaoConfiguracaoPosicional2PGuia, and the class adds no logic of its own.
 */
namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

using Avalonia.Markup.Xaml;
using AplicativoPulverizacao.ModeloApresentacao.Navegacao;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Mapa.Mensagens.Mapas.Dados;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

public partial class ApresentacaoConfiguracaoPosicional2PGuia : UserControl<ModeloApresentacaoConfiguracaoPosicional2PGuia, Void, Void>
{
    public ApresentacaoConfiguracaoPosicional2PGuia()
    {
        // Passing true has the generated method load the XAML markup, which builds the control's
        // content.
        InitializeComponent(true);
    }
}
