using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Model of the alarm list screen: the controller's alarms, five a page, narrowed to the chosen
/// priority and situation.
/// </summary>
public partial class ModeloApresentacaoAlarmes : ModeloApresentacaoBase<Void>
{
    /// <summary>
    /// The table holds five rows.
    /// </summary>
    private const int AlarmesPorPagina = 5;

    private readonly ModeloControladorPulverizacao controlador;

    private List<Alarme> filtrados = new();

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
        this.controlador = controlador;
        foreach (var prioridade in controlador.Alarmes.Select(a => a.Prioridade).Distinct())
            Filtros.Add(prioridade);
        foreach (var situacao in controlador.Alarmes.Select(a => a.Situacao).Distinct())
            Opcoes.Add(situacao);
        ComandoPrimeiraPagina = new RelayCommand(() => VaPara(1), () => PaginaAtual > 1);
        ComandoPaginaAnterior = new RelayCommand(() => VaPara(PaginaAtual - 1), () => PaginaAtual > 1);
        ComandoProximaPagina = new RelayCommand(() => VaPara(PaginaAtual + 1), () => PaginaAtual < TotalPaginas);
        ComandoUltimaPagina = new RelayCommand(() => VaPara(TotalPaginas), () => PaginaAtual < TotalPaginas);
        Filtre();
    }

    public ObservableCollection<Alarme> AlarmesPagina { get; } = new();

    /// <summary>
    /// The alarms' priorities; none chosen keeps every priority.
    /// </summary>
    public ObservableCollection<string> Filtros { get; } = new();

    /// <summary>
    /// The alarms' situations; none chosen keeps every situation.
    /// </summary>
    public ObservableCollection<string> Opcoes { get; } = new();

    public IRelayCommand ComandoPrimeiraPagina { get; }

    public IRelayCommand ComandoPaginaAnterior { get; }

    public IRelayCommand ComandoProximaPagina { get; }

    public IRelayCommand ComandoUltimaPagina { get; }

    partial void OnFiltroSelecionadoChanged(string? value) => Filtre();

    partial void OnOpcaoSelecionadaChanged(string? value) => Filtre();

    /// <summary>
    /// Narrows the controller's alarms to the choices and starts again at page 1 (page 0 of 0
    /// when none is left).
    /// </summary>
    private void Filtre()
    {
        filtrados = controlador.Alarmes
            .Where(a => (FiltroSelecionado is null || a.Prioridade == FiltroSelecionado)
                        && (OpcaoSelecionada is null || a.Situacao == OpcaoSelecionada))
            .ToList();
        SemAlarmes = filtrados.Count == 0;
        TotalPaginas = (filtrados.Count + AlarmesPorPagina - 1) / AlarmesPorPagina;
        VaPara(Math.Min(1, TotalPaginas));
    }

    /// <summary>
    /// Shows that page's alarms; the page commands can act only where they can move.
    /// </summary>
    private void VaPara(int pagina)
    {
        PaginaAtual = pagina;
        AlarmesPagina.Clear();
        foreach (var alarme in filtrados.Skip((pagina - 1) * AlarmesPorPagina).Take(AlarmesPorPagina))
            AlarmesPagina.Add(alarme);
        ComandoPrimeiraPagina.NotifyCanExecuteChanged();
        ComandoPaginaAnterior.NotifyCanExecuteChanged();
        ComandoProximaPagina.NotifyCanExecuteChanged();
        ComandoUltimaPagina.NotifyCanExecuteChanged();
    }
}
