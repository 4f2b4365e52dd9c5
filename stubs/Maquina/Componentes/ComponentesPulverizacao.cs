// Stand-in for the maker's Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes:
// the spraying panels' time panel, dose panels and top menu. A dose panel shows each of its doses
// in an editable box.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Solribex.Maquina.Apresentacao.Avalonia.Componentes.Navegacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;

public class InfoTempoLiquido : PainelExpansivel
{
}

/// <summary>
/// The dose of one product; it binds two-way, so an edit in its box reaches the bound dose.
/// </summary>
public class InfoDoseLiquido1P : PainelExpansivel
{
    public static readonly StyledProperty<float> DoseProduto1Property =
        AvaloniaProperty.Register<InfoDoseLiquido1P, float>(nameof(DoseProduto1), defaultBindingMode: BindingMode.TwoWay);

    public float DoseProduto1 { get => GetValue(DoseProduto1Property); set => SetValue(DoseProduto1Property, value); }

    public InfoDoseLiquido1P()
    {
        Content = CaixasDose.Crie(this, nameof(DoseProduto1));
    }
}

/// <summary>
/// The doses of two products, each bound two-way like the one-product panel's.
/// </summary>
public class InfoDoseLiquido2P : PainelExpansivel
{
    public static readonly StyledProperty<float> DoseProduto1Property =
        AvaloniaProperty.Register<InfoDoseLiquido2P, float>(nameof(DoseProduto1), defaultBindingMode: BindingMode.TwoWay);

    public static readonly StyledProperty<float> DoseProduto2Property =
        AvaloniaProperty.Register<InfoDoseLiquido2P, float>(nameof(DoseProduto2), defaultBindingMode: BindingMode.TwoWay);

    public float DoseProduto1 { get => GetValue(DoseProduto1Property); set => SetValue(DoseProduto1Property, value); }

    public float DoseProduto2 { get => GetValue(DoseProduto2Property); set => SetValue(DoseProduto2Property, value); }

    public InfoDoseLiquido2P() : this(nameof(DoseProduto1), nameof(DoseProduto2))
    {
    }

    protected InfoDoseLiquido2P(params string[] doses)
    {
        Content = CaixasDose.Crie(this, doses);
    }
}

/// <summary>
/// The three-product panel's doses; it is a two-product dose panel, where that panel looks for one.
/// </summary>
public class InfoDoseLiquido3P : InfoDoseLiquido2P
{
    public static readonly StyledProperty<float> DoseProduto3Property =
        AvaloniaProperty.Register<InfoDoseLiquido3P, float>(nameof(DoseProduto3), defaultBindingMode: BindingMode.TwoWay);

    public float DoseProduto3 { get => GetValue(DoseProduto3Property); set => SetValue(DoseProduto3Property, value); }

    public InfoDoseLiquido3P() : base(nameof(DoseProduto1), nameof(DoseProduto2), nameof(DoseProduto3))
    {
    }
}

public class MenuNavegacaoPulverizacao : PainelExpansivel
{
}

internal static class CaixasDose
{
    /// <summary>
    /// One labelled box per named dose of the panel, bound two-way to it.
    /// </summary>
    public static StackPanel Crie(Control painel, params string[] doses)
    {
        var caixas = new StackPanel { Spacing = 4 };
        for (var i = 0; i < doses.Length; i++)
        {
            caixas.Children.Add(new TextBlock { Text = $"Dose {i + 1} (L/ha)" });
            caixas.Children.Add(new TextBox { [!TextBox.TextProperty] = new Binding(doses[i]) { Source = painel, Mode = BindingMode.TwoWay } });
        }
        return caixas;
    }
}
