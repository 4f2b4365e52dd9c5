/*
 * Code-behind for a markup-declared view whose only logic is loading that markup, typed through
 * its generic UserControl base to ModeloApresentacaoConfiguracaoIsobusGuia.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Mapa.Mensagens.Mapas.Dados;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

public partial class ApresentacaoConfiguracaoIsobusGuia
    : UserControl<ModeloApresentacaoConfiguracaoIsobusGuia, Void, Void>
{
    public ApresentacaoConfiguracaoIsobusGuia()
    {
        // Builds the control tree from the matching .axaml file, so named elements exist only
        // after this call returns.
        InitializeComponent();
    }
}
