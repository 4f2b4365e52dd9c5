/*
 * Defines a partial user control typed by ModeloApresentacaoAlarmes, whose constructor only builds
 * its layout from markup.
 */
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao;

public partial class ApresentacaoAlarmes : UserControl<ModeloApresentacaoAlarmes, Void, Void>
{

   #region Construtores

    public ApresentacaoAlarmes()
    {
        // Loads the paired .axaml markup; it must run before any element declared there is used.
        InitializeComponent();
    }

   #endregion



}
