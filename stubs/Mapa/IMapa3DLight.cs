// Stand-in for the maker's Solribex.Mapa.Mensagens.Mapas.Dados: the view of the work map that the
// screens zoom and centre.
namespace Solribex.Mapa.Mensagens.Mapas.Dados;

public interface IMapa3DLight
{
    void ZoomIn();

    void ZoomOut();

    void CentralizarView();
}
