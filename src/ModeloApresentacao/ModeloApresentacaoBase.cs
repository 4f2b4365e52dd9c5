using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

/// <summary>
/// Sent by ComandoVoltar: the host leaves the screen whose model this is.
/// </summary>
public sealed record SolicitacaoVoltar(object ModeloApresentacao);

/// <summary>
/// Common base of the spraying screens' models; TParametro is what the host opens the screen with.
/// </summary>
public abstract class ModeloApresentacaoBase<TParametro> : ObservableObject
{
    protected ModeloApresentacaoBase()
    {
        ComandoVoltar = new RelayCommand(() => WeakReferenceMessenger.Default.Send(new SolicitacaoVoltar(this)));
    }

    /// <summary>
    /// Tells the host to go back from this screen.
    /// </summary>
    public IRelayCommand ComandoVoltar { get; }
}
