/*
 * Code-behind for an Avalonia user control bound to ModeloApresentacaoConfiguracaoIsobus, with
 * Void filling the other two type arguments; it only builds its visual tree when constructed.
 */
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

using System.Reflection.Metadata;
using Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Mapa.Mensagens.Mapas.Dados;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

public partial class ApresentacaoConfiguracaoIsobus : UserControl<ModeloApresentacaoConfiguracaoIsobus, Void, Void>
{
    public ApresentacaoConfiguracaoIsobus()
    {
        // This has to run in the constructor, before the control is shown, because it loads the
        // control's markup and creates its child elements.
        this.InitializeComponent();
    }
}
