/*
 * Code-behind pairing the XAML layout with ModeloApresentacaoConfiguracaoPosicional3P through the
 * generic base; all visible structure comes from the markup, none from code here.
 */
namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

using Avalonia.Markup.Xaml;
using AplicativoPulverizacao.ModeloApresentacao.Navegacao;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Mapa.Mensagens.Mapas.Dados;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

public partial class ApresentacaoConfiguracaoPosicional3P : UserControl<ModeloApresentacaoConfiguracaoPosicional3P, Void, Void>
{
    public ApresentacaoConfiguracaoPosicional3P()
    {
        // The true argument makes the generated initializer load the XAML markup that builds the
        // control's content.
        InitializeComponent(true);
    }
}
