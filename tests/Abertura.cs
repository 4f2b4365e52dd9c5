using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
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

    /// <summary>
    /// Clicks the middle of the control with the mouse, as the operator taps it.
    /// </summary>
    public static void Clique(Window janela, Visual alvo)
    {
        janela.UpdateLayout();
        var ponto = alvo.TranslatePoint(new Point(alvo.Bounds.Width / 2, alvo.Bounds.Height / 2), janela)!.Value;
        janela.MouseDown(ponto, MouseButton.Left);
        janela.MouseUp(ponto, MouseButton.Left);
        Dispatcher.UIThread.RunJobs();
        janela.UpdateLayout();
    }
}
