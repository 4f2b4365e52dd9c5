// Stand-in for the maker's Solribex.Mapa.Mensagens.Mapas.Dados: the view of the work map that the
// screens zoom and centre.
namespace Solribex.Mapa.Mensagens.Mapas.Dados;

public interface IMapa3DLight
{
    /// <summary>
    /// The zoom factor of the view; 1 is the whole field.
    /// </summary>
    double Zoom { get; }

    /// <summary>
    /// Whether the view is centred on the machine.
    /// </summary>
    bool Centralizado { get; }

    void ZoomIn();

    void ZoomOut();

    void CentralizarView();
}
