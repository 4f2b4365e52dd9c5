using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Model of the alarm list screen.
/// </summary>
public partial class ModeloApresentacaoAlarmes : ModeloApresentacaoBase<Void>
{
    [ObservableProperty]
    private int paginaAtual;

    [ObservableProperty]
    private int totalPaginas;

    [ObservableProperty]
    private bool semAlarmes;

    [ObservableProperty]
    private string? filtroSelecionado;

    [ObservableProperty]
    private string? opcaoSelecionada;

    public ModeloApresentacaoAlarmes(ModeloControladorPulverizacao controlador)
    {
        ComandoPrimeiraPagina = new RelayCommand(() => { });
        ComandoPaginaAnterior = new RelayCommand(() => { });
        ComandoProximaPagina = new RelayCommand(() => { });
        ComandoUltimaPagina = new RelayCommand(() => { });
    }

    public ObservableCollection<Alarme> AlarmesPagina { get; } = new();

    public ObservableCollection<string> Filtros { get; } = new();

    public ObservableCollection<string> Opcoes { get; } = new();

    public IRelayCommand ComandoPrimeiraPagina { get; }

    public IRelayCommand ComandoPaginaAnterior { get; }

    public IRelayCommand ComandoProximaPagina { get; }

    public IRelayCommand ComandoUltimaPagina { get; }
}
