using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Mapa.Mensagens.Mapas.Dados;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Model of the work map screen.
/// </summary>
public partial class ModeloApresentacaoMapaTrabalho : ModeloApresentacaoBase<IdentidadeTipoControladorPulverizacao>
{
    /// <summary>
    /// The flow sensor colours the map by the dose it measures (L/ha), the RPM sensor by the
    /// pump's rotation (the unit converter reads "RPM" in the name).
    /// </summary>
    public const string SensorVazao = "Sensor de vazão";
    public const string SensorRpm = "Sensor de RPM";

    /// <summary>
    /// The pump's rotation at the planned dose, the target of the RPM sensor's ranges.
    /// </summary>
    private const double RotacaoNominal = 540;

    /// <summary>
    /// The legend kinds, the same for both sensors. Each splits the readings into five ranges
    /// around the target: on target is the target ± the tolerance, and each range below and above
    /// it is one tolerance wide.
    /// </summary>
    private static readonly (string Nome, double Tolerancia)[] Legendas =
    {
        ("Tolerância 5%", 0.05), ("Tolerância 10%", 0.10), ("Tolerância 20%", 0.20)
    };

    /// <summary>
    /// Far below, below, on target, above, far above.
    /// </summary>
    private static readonly string[] Cores = { "#E53935", "#FDD835", "#43A047", "#1E88E5", "#8E24AA" };

    private readonly ModeloControladorPulverizacao controlador;

    /// <summary>
    /// The rebuilds under way: a sensor choice starts two at once.
    /// </summary>
    private int reconstrucoes;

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
        this.controlador = controlador;
        foreach (var produto in controlador.Produtos)
            Produtos.Add(produto.Nome);
        Sensores.Add(SensorVazao);
        Sensores.Add(SensorRpm);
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

    /// <summary>
    /// Rebuilds the legends and their ranges for the chosen product and sensor. A product with no
    /// dose has nothing planned to map, so it has no legends, and the screen is told why.
    /// </summary>
    public Task TaskAlterarSensor() => Reconstrua(() =>
    {
        if (SensorSelecionado is null || ProdutoEscolhido() is not { } produto)
            return;
        if (produto.DosePlanejada is null)
        {
            LegendasSensores.Clear();
            ItensLegenda.Clear();
            ShowPopupErro?.Invoke(this, (StringsLiquido.Atencao, $"O produto {produto.Nome} não tem dose configurada"));
            return;
        }
        // The kinds do not change with product or sensor: refilling them would lose the choice.
        if (LegendasSensores.Count == 0)
            foreach (var legenda in Legendas)
                LegendasSensores.Add(legenda.Nome);
        MostreFaixas();
    });

    /// <summary>
    /// Rebuilds the ranges of the chosen legend.
    /// </summary>
    public Task TaskAlterarLegenda() => Reconstrua(MostreFaixas);

    /// <summary>
    /// EstaCarregando stays on until every rebuild started has run; the yield lets the loading
    /// overlay show first.
    /// </summary>
    private async Task Reconstrua(Action reconstrucao)
    {
        reconstrucoes++;
        EstaCarregando = true;
        try
        {
            await Task.Yield();
            reconstrucao();
        }
        finally
        {
            EstaCarregando = --reconstrucoes > 0;
        }
    }

    private void MostreFaixas()
    {
        ItensLegenda.Clear();
        var tolerancia = Legendas.FirstOrDefault(l => l.Nome == LegendaSensorSelecionada).Tolerancia;
        if (tolerancia == 0 || Alvo() is not { } alvo)
            return;
        // The edges are the target plus -3, -2, -1, 1, 2 and 3 tolerances.
        double Borda(int i) => alvo * (1 + (i < 3 ? i - 3 : i - 2) * tolerancia);
        for (var i = 0; i < Cores.Length; i++)
            ItensLegenda.Add(new ItemLegenda(Cores[i], Math.Round(Borda(i), 2), Math.Round(Borda(i + 1), 2)));
    }

    /// <summary>
    /// The reading that the chosen sensor should give for the chosen product, or null while
    /// either is missing or the product has no dose.
    /// </summary>
    private double? Alvo() =>
        SensorSelecionado is null || ProdutoEscolhido()?.DosePlanejada is not { } dose ? null
        : SensorSelecionado == SensorRpm ? RotacaoNominal
        : dose;

    private ProdutoPulverizacao? ProdutoEscolhido() =>
        controlador.Produtos.FirstOrDefault(p => p.Nome == ProdutoSelecionado);
}

/// <summary>
/// One colour range of the chosen legend: readings from DoseAplicada up to DoseAplicacao are
/// drawn in CorDoEstado.
/// </summary>
public record ItemLegenda(string CorDoEstado, double DoseAplicada, double DoseAplicacao);
