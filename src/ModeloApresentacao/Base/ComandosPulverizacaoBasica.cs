using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Mapa.Mensagens.Mapas.Dados;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;

/// <summary>
/// Base of the configuration screens' models, which each screen hands whole to its spraying panel.
/// The doses are the planned doses of the controller's products, in their order.
/// </summary>
public abstract partial class ComandosPulverizacaoBasica : ModeloApresentacaoBase<Void>
{
    /// <summary>
    /// The map that the panel's map component hands out.
    /// </summary>
    [ObservableProperty]
    private IMapa3DLight? mapa;

    protected ComandosPulverizacaoBasica(ModeloControladorPulverizacao controlador)
    {
        ControladorDaPulverizacao = controlador;
    }

    protected ModeloControladorPulverizacao ControladorDaPulverizacao { get; }

    public ObservableCollection<Alarme> Alarmes => ControladorDaPulverizacao.Alarmes;

    /// <summary>
    /// Every configuration screen shows the first product's dose.
    /// </summary>
    public float DoseProduto1
    {
        get => LeiaDose(0);
        set => EscrevaDose(0, value);
    }

    /// <summary>
    /// The planned dose of the product at that position; 0 while it has none.
    /// </summary>
    protected float LeiaDose(int indice) => ControladorDaPulverizacao.Produtos[indice].DosePlanejada ?? 0;

    protected void EscrevaDose(int indice, float dose, [CallerMemberName] string propriedade = "")
    {
        var produto = ControladorDaPulverizacao.Produtos[indice];
        if (produto.DosePlanejada == dose)
            return;
        produto.DosePlanejada = dose;
        OnPropertyChanged(propriedade);
    }
}
