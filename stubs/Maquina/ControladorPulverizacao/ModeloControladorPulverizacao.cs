// Stand-in for the maker's Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro:
// the spraying controller's data (its products with their doses, and its alarms) that the screens
// read and write.
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

public partial class ModeloControladorPulverizacao : ObservableObject
{
    public ObservableCollection<ProdutoPulverizacao> Produtos { get; } = new();

    public ObservableCollection<Alarme> Alarmes { get; } = new();
}

/// <summary>
/// One product of the controller; a dose is null while none is configured.
/// </summary>
public partial class ProdutoPulverizacao : ObservableObject
{
    [ObservableProperty]
    private string nome = string.Empty;

    /// <summary>
    /// The planned (fixed-rate) dose, in L/ha.
    /// </summary>
    [ObservableProperty]
    private float? dosePlanejada;

    /// <summary>
    /// The dose used with the sensors, in L/ha.
    /// </summary>
    [ObservableProperty]
    private float? doseSensores;
}
