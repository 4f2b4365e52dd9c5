// Stand-in for the maker's Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados: one alarm
// of the controller.
using System;

namespace Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

public class Alarme
{
    public DateTime DataHora { get; set; }
    public string Nome { get; set; } = string.Empty;
    public string Descricao { get; set; } = string.Empty;
    public string Prioridade { get; set; } = string.Empty;
    public string Situacao { get; set; } = string.Empty;
}
