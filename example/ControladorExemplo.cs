/*
 * Builds an in-memory sample spraying controller for the example terminal, which shares it with
 * the screens it opens.
 */
using System;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

namespace Exemplo;

/// <summary>
/// A small spraying controller: three products with their doses, and a few alarms.
/// </summary>
public static class ControladorExemplo
{
    public static ModeloControladorPulverizacao Crie()
    {
        var controlador = new ModeloControladorPulverizacao();
        // Three products in this order, so the three-product models' dose indices 0 to 2 each find
        // one.
        controlador.Produtos.Add(new ProdutoPulverizacao { Nome = "Herbicida", DosePlanejada = 120, DoseSensores = 110 });
        controlador.Produtos.Add(new ProdutoPulverizacao { Nome = "Fungicida", DosePlanejada = 80, DoseSensores = 75 });
        controlador.Produtos.Add(new ProdutoPulverizacao { Nome = "Inseticida", DosePlanejada = 60, DoseSensores = 55 });
        var inicio = new DateTime(2026, 12, 14, 7, 0, 0);
        string[] prioridades = { "Alta", "Média", "Baixa" };
        string[] situacoes = { "Ativo", "Reconhecido" };
        // Alarm i comes 17·i minutes in, with priority i % 3 and situation i % 2; i = 3 gives Alta
        // and Reconhecido at 51 minutes, and seven alarms make two pages of five.
        for (var i = 0; i < 7; i++)
            controlador.Alarmes.Add(new Alarme
            {
                DataHora = inicio.AddMinutes(17 * i),
                Nome = $"Alarme {i + 1}",
                Descricao = i % 2 == 0 ? "Pressão baixa" : "Vazão fora da faixa",
                Prioridade = prioridades[i % 3],
                Situacao = situacoes[i % 2]
            });
        return controlador;
    }
}
