// Stand-in for the maker's Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp: a host that shows
// a dialog over the screen until it is closed.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using CommunityToolkit.Mvvm.Input;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

public class DialogHost : ContentControl
{
    private static readonly List<WeakReference<DialogHost>> Hosts = new();

    public static readonly StyledProperty<IDataTemplate?> DialogContentTemplateProperty = AvaloniaProperty.Register<DialogHost, IDataTemplate?>(nameof(DialogContentTemplate));
    public static readonly StyledProperty<string?> IdentifierProperty = AvaloniaProperty.Register<DialogHost, string?>(nameof(Identifier));
    public static readonly StyledProperty<bool> IsOpenProperty = AvaloniaProperty.Register<DialogHost, bool>(nameof(IsOpen));

    private TaskCompletionSource? fechamento;

    public IDataTemplate? DialogContentTemplate { get => GetValue(DialogContentTemplateProperty); set => SetValue(DialogContentTemplateProperty, value); }
    public string? Identifier { get => GetValue(IdentifierProperty); set => SetValue(IdentifierProperty, value); }
    public bool IsOpen { get => GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }

    public ICommand OpenDialogCommand { get; }
    public ICommand CloseDialogCommand { get; }

    protected override Type StyleKeyOverride => typeof(ContentControl);

    public DialogHost()
    {
        OpenDialogCommand = new RelayCommand(() => Abra(DialogContentTemplate?.Build(DataContext)));
        // Closes once the input at hand is done: a dialog button's Click runs this command before
        // its Tapped, which a button already taken out of the tree would not get.
        CloseDialogCommand = new RelayCommand(() => Dispatcher.UIThread.Post(Feche));
        IsVisible = false;
        lock (Hosts)
            Hosts.Add(new WeakReference<DialogHost>(this));
    }

    /// <summary>
    /// Shows a message dialog on the host with that identifier; completes when it is closed.
    /// </summary>
    public static Task Show(DialogType tipo, PopupConfigParams parametros, string identificador)
    {
        var host = Encontre(identificador)
            ?? throw new InvalidOperationException($"Nenhum DialogHost com o identificador {identificador}");
        return host.Abra(host.CrieDialogo(tipo, parametros));
    }

    private static DialogHost? Encontre(string identificador)
    {
        lock (Hosts)
        {
            Hosts.RemoveAll(r => !r.TryGetTarget(out _));
            foreach (var referencia in Hosts)
                if (referencia.TryGetTarget(out var host) && host.Identifier == identificador && host.IsAttachedToVisualTree())
                    return host;
        }
        return null;
    }

    private bool IsAttachedToVisualTree() => this.GetVisualRoot() is not null;

    private Task Abra(Control? conteudo)
    {
        Feche();
        fechamento = new TaskCompletionSource();
        Content = conteudo;
        IsOpen = true;
        IsVisible = true;
        return fechamento.Task;
    }

    private void Feche()
    {
        IsOpen = false;
        IsVisible = false;
        Content = null;
        var anterior = fechamento;
        fechamento = null;
        anterior?.TrySetResult();
    }

    private Control CrieDialogo(DialogType tipo, PopupConfigParams parametros)
    {
        var botao = new VButton
        {
            Width = parametros.ButtonWidth,
            Height = parametros.ButtonHeight,
            VFontSize = parametros.ButtonTextFontSize,
            VText = tipo == DialogType.Confirmation ? "OK" : "Fechar",
            VNormalBackground = new SolidColorBrush(0xFF5DE4FF),
            VNormalForeground = Brushes.Black,
            VCornerRadius = new CornerRadius(8),
            HorizontalAlignment = HorizontalAlignment.Center,
            Command = CloseDialogCommand
        };
        return new Border
        {
            Width = parametros.BorderWidth,
            Height = parametros.BorderHeight,
            CornerRadius = parametros.BorderCornerRadius,
            Background = new SolidColorBrush(0xFF101010),
            Padding = new Thickness(16),
            Child = new StackPanel
            {
                Spacing = 16,
                Children =
                {
                    new TextBlock { Text = parametros.TitleText, FontSize = parametros.TitleTextFontSize, Foreground = parametros.TitleTextForeground, HorizontalAlignment = HorizontalAlignment.Center, TextWrapping = TextWrapping.Wrap },
                    new TextBlock { Text = parametros.ContentText, FontSize = parametros.ContentTextFontSize, Foreground = parametros.ContentTextForeground, HorizontalAlignment = HorizontalAlignment.Center, TextWrapping = TextWrapping.Wrap },
                    botao
                }
            }
        };
    }
}

public enum DialogType
{
    Confirmation,
    Information
}
