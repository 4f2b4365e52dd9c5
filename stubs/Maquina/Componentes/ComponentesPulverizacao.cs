// Stand-in for the maker's Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes:
// the spraying panels' time panel, dose panels and top menu.
using Solribex.Maquina.Apresentacao.Avalonia.Componentes.Navegacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;

public class InfoTempoLiquido : PainelExpansivel
{
}

public class InfoDoseLiquido1P : PainelExpansivel
{
}

public class InfoDoseLiquido2P : PainelExpansivel
{
}

public class MenuNavegacaoPulverizacao : PainelExpansivel
{
}
