/*
 * Code-behind for an Avalonia user control bound to a dose-sensor view model. When the control
 * loads, it gives the view model the save popup's open command so the view model can show that
 * dialog. The back button checks whether saving is enabled and, if so, asks the user through a
 * popup first. The popup's two choices either leave without saving or save.
 */
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes;
using Solribex.Apresentacao.Avalonia.PopUp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Utils;
using Avalonia.Controls;
using Avalonia.Input;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao
{
    public partial class ApresentacaoDoseSensores : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoDoseSensores, ModeloControladorPulverizacao>
    {
        public ApresentacaoDoseSensores()
        {
            InitializeComponent(true);
        }
        protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
        {
            base.OnLoaded(e);
            // This is set on every load, so ShowPopupSalvar only points at this control's popup
            // once the control has loaded.
            this.ModeloApresentacao!.ShowPopupSalvar = SalvarPopUp.OpenDialogCommand;
        }

        private void BotaoVoltar_Tapped(object sender, Avalonia.Input.TappedEventArgs e)
        {
            // When saving is enabled, the user is asked through a popup instead of being sent
            // straight back.
            if (ModeloApresentacao!.HabilitarSalvar == true)
            {
                PopupPerguntarSeVoltarSemSalvar.OpenDialogCommand.Execute(null);
            }
            else
            {
                this.ModeloApresentacao!.ComandoVoltar.Execute(null);
            }
        }

        /// <summary>
        /// This choice discards changes and navigates back without running ComandoSalvar.
        /// </summary>
        private void PopUpSairSemSalvar(object sender, Avalonia.Input.TappedEventArgs e)
        {
            this.ModeloApresentacao!.ComandoVoltar.Execute(null);
        }

        private void PopUpSalvarAntesDeVoltar(object sender, Avalonia.Input.TappedEventArgs e)
        {
            // This handler only runs ComandoSalvar and does not call ComandoVoltar itself.
            this.ModeloApresentacao!.ComandoSalvar.Execute(null);
        }
    }
}
