using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao;
namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao
{
    public partial class ApresentacaoMapaTrabalho : UserControl<ModeloApresentacaoMapaTrabalho, TiposControlador.IdentidadeTipoControladorPulverizacao, Void>
    {
        public ApresentacaoMapaTrabalho()
        {
            // Builds the markup's controls before anything else uses them.
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the paired markup, whose compiled bindings expect a ModeloApresentacaoMapaTrabalho
        /// data context.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
