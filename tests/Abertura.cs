using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Threading;
using Exemplo;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

[assembly: AvaloniaTestApplication(typeof(Testes.AplicacaoTestes))]

namespace Testes;

public static class AplicacaoTestes
{
    /// <summary>
    /// The figures are checked as the invariant culture writes them.
    /// </summary>
    public static AppBuilder BuildAvaloniaApp()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        return AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
    }
}

/// <summary>
/// Opens a screen as the terminal does, through the registration, and shows it in a window.
/// </summary>
public static class Abertura
{
    public static (T Tela, Window Janela) Abra<T>(ModeloControladorPulverizacao? controlador = null) where T : Control
    {
        var terminal = new Terminal(controlador ?? ControladorExemplo.Crie());
        var tela = (T)terminal.AbraTela(typeof(T));
        var janela = new Window { Width = 1280, Height = 800, Content = tela };
        janela.Show();
        Dispatcher.UIThread.RunJobs();
        return (tela, janela);
    }
}
