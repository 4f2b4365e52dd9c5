using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Utils;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Model of the dose for sensors screen.
/// </summary>
public partial class ModeloApresentacaoDoseSensores : ModeloApresentacaoBase<ModeloControladorPulverizacao>
{
    [ObservableProperty]
    private bool habilitarSalvar;

    public ModeloApresentacaoDoseSensores(ModeloControladorPulverizacao controlador)
    {
        ComandoSalvar = new RelayCommand(() => { });
    }

    public ObservableCollection<DadosDoseProduto> DosesProdutos { get; } = new();

    public IRelayCommand ComandoSalvar { get; }

    public ICommand? ShowPopupSalvar { get; set; }
}
