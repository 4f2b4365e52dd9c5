using CommunityToolkit.Mvvm.Messaging;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.ControladorPulverizacao;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.Sensores;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Model of the liquid indicators report: the figures of the controller's last messages.
/// </summary>
public class ModeloApresentacaoRelatorioIndicadoresLiquido : ModeloApresentacaoBase<IdentidadeTipoControladorPulverizacao>
{
    public ModeloApresentacaoCiclo ApresentacaoCiclo { get; } = new();
}
