// Stand-in for the maker's Solribex.Apresentacao.Avalonia.Preview screens: an Avalonia UserControl
// whose typed presentation model is its DataContext.
using Avalonia.Controls;

namespace Solribex.Apresentacao.Avalonia.Preview;

public class UserControl<TModelo, TParametro> : UserControl
{
    public UserControl()
    {
    }

    public UserControl(TModelo modelo)
    {
        DataContext = modelo;
    }

    protected override System.Type StyleKeyOverride => typeof(UserControl);

    /// <summary>
    /// The model that the host set as DataContext.
    /// </summary>
    public TModelo ModeloApresentacao => (TModelo)DataContext!;
}

public class UserControl<TModelo, TParametro, TResultado> : UserControl<TModelo, TParametro>
{
    public UserControl()
    {
    }

    public UserControl(TModelo modelo) : base(modelo)
    {
    }
}
