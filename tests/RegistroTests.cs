using System;
using System.Linq;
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

    [AvaloniaFact]
    public void CadaTelaRegistradaAbreComSeuModelo()
    {
        var terminal = new Terminal(ControladorExemplo.Crie());
        foreach (var nome in Telas)
        {
            var tipo = terminal.TipoDaTela(nome);
            Assert.IsType(tipo, terminal.Telas.GetRequiredService(tipo.BaseType!));
            var tela = terminal.AbraTela(tipo);
            var janela = new Window { Width = 1280, Height = 800, Content = tela };
            janela.Show();
            Dispatcher.UIThread.RunJobs();
            Assert.True(tela.GetVisualDescendants().Count() > 5, nome);
            janela.Close();
        }
    }
}
