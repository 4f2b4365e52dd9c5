/*
 * Opens each listed screen through the example terminal inside a headless Avalonia window and
 * checks that it resolves to its own type and renders, while a custom log sink gathers Avalonia
 * warnings and errors. The sink is installed before any screen is built and cleared before the
 * final assertion, so all screens in the loop report to one list, and any entry fails the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Logging;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Exemplo;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Testes;

public class RegistroTests
{
    private static readonly string[] Telas =
    {
        "ApresentacaoConfiguracaoIncremental1P", "ApresentacaoConfiguracaoIncremental1PGuia",
        "ApresentacaoConfiguracaoIncremental2P", "ApresentacaoConfiguracaoIncremental2PGuia",
        "ApresentacaoConfiguracaoIncremental3P", "ApresentacaoConfiguracaoIncremental3PGuia",
        "ApresentacaoConfiguracaoIsobus", "ApresentacaoConfiguracaoIsobusGuia",
        "ApresentacaoConfiguracaoPosicional1P", "ApresentacaoConfiguracaoPosicional1PGuia",
        "ApresentacaoConfiguracaoPosicional2P", "ApresentacaoConfiguracaoPosicional2PGuia",
        "ApresentacaoConfiguracaoPosicional3P", "ApresentacaoConfiguracaoPosicional3PGuia",
        "ApresentacaoRelatorioIndicadoresLiquido", "ApresentacaoDoseTaxaFixa", "ApresentacaoDoseSensores",
        "ApresentacaoMapaTrabalho", "ApresentacaoAlarmes"
    };

    /// <summary>
    /// Keeps what Avalonia reports of bindings, resources and templates while a screen is shown.
    /// </summary>
    private sealed class Relatos : ILogSink
    {
        /// <summary>
        /// One line per logged event: the area, then the message template and, in the second
        /// overload, its values joined by commas.
        /// </summary>
        public readonly List<string> Erros = new();

        /// <summary>
        /// Only Warning and above pass, so informational and verbose events never reach the list.
        /// </summary>
        public bool IsEnabled(LogEventLevel level, string area) => level >= LogEventLevel.Warning;

        public void Log(LogEventLevel level, string area, object? source, string messageTemplate) =>
            Erros.Add($"{area}: {messageTemplate}");

        public void Log(LogEventLevel level, string area, object? source, string messageTemplate, params object?[] propertyValues) =>
            Erros.Add($"{area}: {messageTemplate} {string.Join(", ", propertyValues)}");
    }

    [AvaloniaFact]
    public void CadaTelaRegistradaAbreComSeuModelo()
    {
        var relatos = new Relatos();
        Logger.Sink = relatos;
        var terminal = new Terminal(ControladorExemplo.Crie());
        foreach (var nome in Telas)
        {
            var tipo = terminal.TipoDaTela(nome);
            // Resolving by the base type and checking the exact type shows that the registration
            // for the parent type yields this screen's own class.
            Assert.IsType(tipo, terminal.Telas.GetRequiredService(tipo.BaseType!));
            var tela = terminal.AbraTela(tipo);
            var janela = new Window { Width = 1280, Height = 800, Content = tela };
            janela.Show();
            // Runs queued dispatcher work so layout and bindings settle before the tree is
            // counted.
            Dispatcher.UIThread.RunJobs();
            Assert.True(tela.GetVisualDescendants().Count() > 5, nome);
            janela.Close();
        }
        Logger.Sink = null;
        Assert.Empty(relatos.Erros);
    }
}
