using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Mapa.Mensagens.Mapas.Dados;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Model of the work map screen.
/// </summary>
public partial class ModeloApresentacaoMapaTrabalho : ModeloApresentacaoBase<IdentidadeTipoControladorPulverizacao>
{
    [ObservableProperty]
    private IMapa3DLight? mapa;

    [ObservableProperty]
    private string? produtoSelecionado;

    [ObservableProperty]
    private string? sensorSelecionado;

    [ObservableProperty]
    private string? legendaSensorSelecionada;

    [ObservableProperty]
    private bool estaCarregando;

    [ObservableProperty]
    private bool popupInformacoesVisivel;

    public ModeloApresentacaoMapaTrabalho(ModeloControladorPulverizacao controlador)
    {
        ComandoZoomIn = new RelayCommand(() => Mapa?.ZoomIn());
        ComandoZoomOut = new RelayCommand(() => Mapa?.ZoomOut());
        ComandoCentralizarView = new RelayCommand(() => Mapa?.CentralizarView());
    }

    /// <summary>
    /// Raised with a title and a message when the map cannot show what was chosen.
    /// </summary>
    public event EventHandler<(string, string)>? ShowPopupErro;

    public ModeloApresentacaoCiclo ApresentacaoCiclo { get; } = new();

    public ObservableCollection<string> Produtos { get; } = new();

    public ObservableCollection<string> Sensores { get; } = new();

    public ObservableCollection<string> LegendasSensores { get; } = new();

    public ObservableCollection<ItemLegenda> ItensLegenda { get; } = new();

    public IRelayCommand ComandoZoomIn { get; }

    public IRelayCommand ComandoZoomOut { get; }

    public IRelayCommand ComandoCentralizarView { get; }

    public Task TaskAlterarSensor() => Task.CompletedTask;

    public Task TaskAlterarLegenda() => Task.CompletedTask;
}

/// <summary>
/// One colour range of the chosen legend.
/// </summary>
public record ItemLegenda(string CorDoEstado, double DoseAplicada, double DoseAplicacao);
