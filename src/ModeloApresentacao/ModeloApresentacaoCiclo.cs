using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// The figures of the spraying cycle and of the speed sensor, as the controller's messages last
/// gave them.
/// </summary>
public partial class ModeloApresentacaoCiclo : ObservableObject
{
    [ObservableProperty]
    private double velocidadeKmH;

    [ObservableProperty]
    private string identificadorTipoPulverizacao = string.Empty;

    [ObservableProperty]
    private double porcentagemErroDose;

    [ObservableProperty]
    private double litrosPorHectareAlvo;

    [ObservableProperty]
    private double litrosPorHectareReal;

    [ObservableProperty]
    private double litrosPorMinutoAlvo;

    [ObservableProperty]
    private double litrosPorMinutoReal;

    [ObservableProperty]
    private double rotacoesPorMinuto;

    [ObservableProperty]
    private double pressaoEmAtmosferas;
}
