using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using CommunityToolkit.Mvvm.Messaging;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao;

namespace Exemplo;

public class App : Application
{
    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    /// <summary>
    /// Shows the screen named on the command line in a window, with the device stand-in sending,
    /// and closes the window when the screen asks to go back.
    /// </summary>
    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var nomeTela = desktop.Args is { Length: > 0 } args ? args[0] : "ApresentacaoConfiguracaoIncremental1P";
            var terminal = new Terminal(ControladorExemplo.Crie());
            var tela = terminal.AbraTela(terminal.TipoDaTela(nomeTela));
            var janela = new Window { Title = nomeTela, Width = 1280, Height = 800, Content = tela };
            WeakReferenceMessenger.Default.Register<SolicitacaoVoltar>(janela, (_, m) =>
            {
                if (ReferenceEquals(m.ModeloApresentacao, tela.DataContext))
                    janela.Close();
            });
            new DispositivoControladorPulverizacao(terminal.Controlador).Inicie();
            desktop.MainWindow = janela;
        }
        base.OnFrameworkInitializationCompleted();
    }
}
