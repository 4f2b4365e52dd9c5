/*
 * Starts the Avalonia desktop app with App and the command-line arguments, whose first names the
 * screen.
 */
using Avalonia;

namespace Exemplo;

public static class Program
{
    public static void Main(string[] args) =>
        BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UsePlatformDetect();
}
