/*
 * Lets the user choose the legend, sensor and product of the work map through combo boxes and
 * shows the model's error messages as popups. Each selection handler checks that the box holds a
 * string, then starts one or more model updates without awaiting them. The error handler is
 * attached only while the view is in the logical tree, and each error ends with the model's back
 * command.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Utils;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;

public partial class ApresentacaoMapaTrabalho : UserControl<ModeloApresentacaoMapaTrabalho, IdentidadeTipoControladorPulverizacao>
{
    protected override void OnAttachedToLogicalTree(LogicalTreeAttachmentEventArgs e)
    {
        base.OnAttachedToLogicalTree(e);
        // The model can raise its error event at any time, so the handler is attached once the
        // view joins the logical tree and detached when it leaves it.
        ModeloApresentacao.ShowPopupErro += ShowPopupErro;
    }

    protected override void OnDetachedFromLogicalTree(LogicalTreeAttachmentEventArgs e)
    {
        base.OnDetachedFromLogicalTree(e);
        // Without this, the model's event would keep a reference to the removed view, and a later
        // error would still open a popup from it.
        ModeloApresentacao.ShowPopupErro -= ShowPopupErro;
    }

    private void SelectingLegenda_OnSelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        if (sender is not VComboBox combo) return;
        // A cleared selection (null) or a non-string item skips the update, and the model reads
        // the chosen value from its own state rather than from this handler.
        if (combo.SelectedItem is not string selected) return;
        ModeloApresentacao.TaskAlterarLegenda().NoSync();
    }

    private void SelectingSensor_OnSelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        if (sender is not VComboBox combo) return;
        if (combo.SelectedItem is not string selected) return;
        // A sensor change starts both the sensor update and the legend update, while a legend
        // change starts only the legend update.
        ModeloApresentacao.TaskAlterarSensor().NoSync();
        ModeloApresentacao.TaskAlterarLegenda().NoSync();
    }
    
    private void SelectingProduto_OnSelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        if (sender is not VComboBox combo) return;
        if (combo.SelectedItem is not string selected) return;
        // A product change starts only the sensor update, not the legend update.
        ModeloApresentacao.TaskAlterarSensor().NoSync();
    }
    
    /// <summary>
    /// Item1 of the pair becomes the popup title and Item2 its body text.
    /// </summary>
    private void ShowPopupErro(object? sender, (string, string) e)
    {
        // Avalonia controls must be used on the UI thread, so the dialog is shown through the
        // dispatcher whatever thread raised the event.
        Dispatcher.UIThread.Invoke(async () =>
        {
            await DialogHost.Show(DialogType.Confirmation, new PopupConfigParams()
            {
                TitleText                   = e.Item1,
                ContentTextForeground       = Brushes.White,
                TitleTextForeground         = Brushes.White,
                ContentText                 = e.Item2,
                BorderWidth                 = 500,
                BorderHeight                = 300,
                BorderCornerRadius          = new CornerRadius(15),
                TitleTextFontSize           = 32,
                ContentTextFontSize         = 32,
                ButtonHeight                = 55,
                ButtonWidth                 = 130,
                ButtonTextFontSize          = 32
            },  "PopupErro")
                .WithSync();
            // The dialog is awaited first, so the screen goes back only after the user closes the
            // error popup.
            ModeloApresentacao.ComandoVoltar.Execute(null);
        });
    }
}
