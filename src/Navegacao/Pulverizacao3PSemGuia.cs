using Avalonia;
using Avalonia.Data;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;

/// <summary>
/// Spraying screen for three products without a guidance line: the two-product screen with the
/// third product's dose.
/// </summary>
public class Pulverizacao3PSemGuia : Pulverizacao2PSemGuia
{
    /// <summary>
    /// TwoWay by default, like the other doses.
    /// </summary>
    public static readonly StyledProperty<float> DoseProduto3Property = AvaloniaProperty.Register<Pulverizacao3PSemGuia, float>(nameof(DoseProduto3), default, false, BindingMode.TwoWay);

    public float DoseProduto3
    {
        get => GetValue(DoseProduto3Property);
        set => SetValue(DoseProduto3Property, value);
    }
}
