using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Navegacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Configuracao;

public partial class ApresentacaoConfiguracaoIncremental3P : UserControl<ModeloApresentacaoConfiguracaoIncremental3P, Void, Void>
{
    /// <summary>
    /// Same as the setup with guidance, titled for the screen without it.
    /// </summary>
    public ApresentacaoConfiguracaoIncremental3P()
    {
        InitializeComponent();
    }
}
