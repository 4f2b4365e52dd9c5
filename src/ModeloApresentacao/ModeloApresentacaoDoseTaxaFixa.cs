using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Utils;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Model of the planned (fixed-rate) dose screen.
/// </summary>
public partial class ModeloApresentacaoDoseTaxaFixa : ModeloApresentacaoBase<IdentidadeTipoControladorPulverizacao>
{
    [ObservableProperty]
    private bool habilitarSalvar;

    public ModeloApresentacaoDoseTaxaFixa(ModeloControladorPulverizacao controlador)
    {
        ComandoSalvar = new RelayCommand(() => { });
    }

    public ObservableCollection<DadosDoseProduto> DosesProdutos { get; } = new();

    public IRelayCommand ComandoSalvar { get; }

    public ICommand? ShowPopupSalvar { get; set; }
}
