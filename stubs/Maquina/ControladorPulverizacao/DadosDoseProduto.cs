// Stand-in for the maker's Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Utils:
// one product's dose as a dose screen edits it.
using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Utils;

public partial class DadosDoseProduto : ObservableObject
{
    [ObservableProperty]
    private string nomeProduto = string.Empty;

    [ObservableProperty]
    private int? dose;
}
