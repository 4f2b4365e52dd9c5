// Stand-in for the spraying controller device: once a second it sends a speed message and a
// spraying cycle message through WeakReferenceMessenger.Default, with figures worked out from the
// first product's planned dose.
using System;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Messaging;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.ControladorPulverizacao;
using Solribex.Maquina.Mensagens.ModuloControladorPulverizacao.Sensores;

namespace Solribex.Maquina.Mensagens.ModuloControladorPulverizacao;

public class DispositivoControladorPulverizacao
{
    /// <summary>
    /// Width of the boom, in metres.
    /// </summary>
    private const double LarguraBarra = 18;

    private readonly ModeloControladorPulverizacao controlador;
    private readonly DispatcherTimer relogio = new() { Interval = TimeSpan.FromSeconds(1) };
    private readonly Random variacao = new();

    public DispositivoControladorPulverizacao(ModeloControladorPulverizacao controlador)
    {
        this.controlador = controlador;
        relogio.Tick += (_, _) => EnvieLeituras();
    }

    public void Inicie() => relogio.Start();

    /// <summary>
    /// Sends one reading: the speed varies around 8 km/h and the real dose around the target.
    /// </summary>
    private void EnvieLeituras()
    {
        var velocidade = 8 + variacao.NextDouble() - 0.5;
        var alvo = controlador.Produtos.Count > 0 ? controlador.Produtos[0].DosePlanejada ?? 0 : 0;
        var real = alvo * (1 + (variacao.NextDouble() - 0.5) / 10);
        var erro = alvo == 0 ? 0 : (real - alvo) / alvo * 100;
        // L/min = L/ha × km/h × m / 600
        var fatorVazao = velocidade * LarguraBarra / 600;

        WeakReferenceMessenger.Default.Send<IMensagemSensorVelocidade>(new MensagemSensorVelocidade(velocidade));
        WeakReferenceMessenger.Default.Send<IMensagemCicloPulverizacao>(new MensagemCicloPulverizacao(
            "Taxa fixa", erro, alvo, real, alvo * fatorVazao, real * fatorVazao, 540 + variacao.Next(-10, 10), 3 + variacao.NextDouble() / 10));
    }
}
