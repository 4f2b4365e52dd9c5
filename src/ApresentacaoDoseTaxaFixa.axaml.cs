/*
 * Screen for setting a fixed-rate dose, wired to its presentation model. When loaded, it hands the
 * model the command that opens the save dialog. The back button goes back at once when saving is
 * disabled. Otherwise it opens a confirmation popup whose handlers either go back without saving
 * or save.
 */
using Avalonia;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;

/// <summary>
/// XAML de apresentação da tela de definição da dose taxa fixa como UserControl.
/// Dependência: ApresentacaoDoseTaxaFixa.axaml (compilado via XAML).
/// </summary>
public partial class ApresentacaoDoseTaxaFixa : UserControl<ModeloApresentacaoDoseTaxaFixa, IdentidadeTipoControladorPulverizacao>
{
    #region Construtor

    public ApresentacaoDoseTaxaFixa()
    {
        // Builds the controls from the compiled XAML, so the named popups exist before OnLoaded
        // and the tap handlers use them.
        InitializeComponent();
    }

    #endregion

    #region Ciclo de vida

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // The model gets the dialog's open command only once the view is loaded.
        ModeloApresentacao.ShowPopupSalvar = SalvarPopUp.OpenDialogCommand;
    }

    #endregion

    #region PopUp

    private void BotaoVoltar_Tapped(object sender, TappedEventArgs e)
    {
        // With saving enabled, the user confirms before leaving.
        if (ModeloApresentacao.HabilitarSalvar)
        {
            PopupPerguntarSeVoltarSemSalvar.OpenDialogCommand.Execute(null);
        }
        else
        {
            ModeloApresentacao.ComandoVoltar.Execute(null);
        }
    }

    private void PopUpSairSemSalvar(object sender, TappedEventArgs e)
    {
        ModeloApresentacao.ComandoVoltar.Execute(null);
    }

    private void PopUpSalvarAntesDeVoltar(object? sender, TappedEventArgs e)
    {
        // Only saves; going back is not triggered here.
        ModeloApresentacao.ComandoSalvar.Execute(null);
    }

    #endregion
}
