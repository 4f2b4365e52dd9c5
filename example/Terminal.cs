using System;
using System.Linq;
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.DependencyInversion;
using Solribex.Maquina.Controladores.ControladorNavegacao.ModeloApresentacao.Controladores;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Exemplo;

/// <summary>
/// What the terminal does to open a spraying screen: it resolves the screen from the container
/// that the library's registration builds, and gives it its model.
/// </summary>
public class Terminal
{
    private readonly IServiceProvider servicos;

    public Terminal(ModeloControladorPulverizacao controlador)
    {
        Controlador = controlador;
        servicos = new ServiceCollection()
            .AddSingleton(controlador)
            .AddSingleton(new ControladorVeiculoGuia())
            .BuildServiceProvider();
    }

    public ModeloControladorPulverizacao Controlador { get; }

    public IServiceProvider Telas { get; } = new PulverizacaoAplicativoApresentacaoContainerRegistration().Build();

    /// <summary>
    /// The screen type of that name in the library.
    /// </summary>
    public Type TipoDaTela(string nome) =>
        typeof(PulverizacaoAplicativoApresentacaoContainerRegistration).Assembly.GetTypes()
            .Single(t => t.Name == nome && typeof(Control).IsAssignableFrom(t));

    /// <summary>
    /// Resolves the screen and sets a new model of its model type, the first type argument of its
    /// base, as its DataContext.
    /// </summary>
    public Control AbraTela(Type tipoTela)
    {
        var tela = (Control)Telas.GetRequiredService(tipoTela);
        var tipoBase = tipoTela.BaseType!;
        tela.DataContext = ActivatorUtilities.CreateInstance(servicos, tipoBase.GetGenericArguments()[0]);
        return tela;
    }
}
