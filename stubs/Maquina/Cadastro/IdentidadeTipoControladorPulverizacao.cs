// Stand-in for the maker's Solribex.Maquina.Cadastro...TiposControlador: which kind of spraying
// controller a screen is opened for.
namespace Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;

public class IdentidadeTipoControladorPulverizacao
{
    public IdentidadeTipoControladorPulverizacao(string nome)
    {
        Nome = nome;
    }

    public string Nome { get; }

    public override string ToString() => Nome;
}
