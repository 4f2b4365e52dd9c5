// Stand-in for the maker's Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Controladores:
// the guidance navigation model that the terminal hands to the guidance screens.
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Controladores;

public partial class ControladorVeiculoGuia : ObservableObject
{
    /// <summary>
    /// Closes the import files popup; the panel that shows the popup sets it.
    /// </summary>
    [ObservableProperty]
    private ICommand? comandoCloseImportarPopup;
}
