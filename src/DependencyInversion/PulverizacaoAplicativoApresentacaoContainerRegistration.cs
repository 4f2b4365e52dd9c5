/*
 * Builds an immutable dependency container from a fixed list of presentation types, each
 * registered through CreateTransient. The constructor passes the list through WithAbstractions and
 * hands the result to the base builder. GetRegistrations is an iterator, so its entries are
 * produced only when the base enumerates them.
 */
using System.Collections.Generic;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Navegacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.Configuracao;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.Apresentacao.DependencyInversion;

public class PulverizacaoAplicativoApresentacaoContainerRegistration :
              ImmutableContainerBuilder
{
    /// <summary>
    /// GetRegistrations runs inside the base-constructor argument, before any instance member
    /// exists, which is why it must be static.
    /// </summary>
    public PulverizacaoAplicativoApresentacaoContainerRegistration() :
        base(GetRegistrations().WithAbstractions())
    {
    }

    private static IEnumerable<ContainerRegistration> GetRegistrations()
    {

        // Each configuration type is followed by its Guia counterpart, so adding a new
        // configuration normally means adding two entries.
        yield return CreateTransient<ApresentacaoConfiguracaoIncremental1P>();
        yield return CreateTransient<ApresentacaoConfiguracaoIncremental1PGuia>();
        yield return CreateTransient<ApresentacaoConfiguracaoIncremental2P>();
        yield return CreateTransient<ApresentacaoConfiguracaoIncremental2PGuia>();
        yield return CreateTransient<ApresentacaoConfiguracaoIncremental3P>();
        yield return CreateTransient<ApresentacaoConfiguracaoIncremental3PGuia>();
        yield return CreateTransient<ApresentacaoConfiguracaoIsobus>();
        yield return CreateTransient<ApresentacaoConfiguracaoIsobusGuia>();
        yield return CreateTransient<ApresentacaoConfiguracaoPosicional1P>();       
        yield return CreateTransient<ApresentacaoConfiguracaoPosicional1PGuia>();
        yield return CreateTransient<ApresentacaoConfiguracaoPosicional2P>();
        yield return CreateTransient<ApresentacaoConfiguracaoPosicional2PGuia>();
        yield return CreateTransient<ApresentacaoConfiguracaoPosicional3P>();
        yield return CreateTransient<ApresentacaoConfiguracaoPosicional3PGuia>();
        // These last entries have no Guia counterpart. The yield order is the order in which the
        // base receives the registrations.
        yield return CreateTransient<ApresentacaoRelatorioIndicadoresLiquido>();
        yield return CreateTransient<ApresentacaoDoseTaxaFixa>();
        yield return CreateTransient<ApresentacaoDoseSensores>();
        yield return CreateTransient<ApresentacaoMapaTrabalho>();
        yield return CreateTransient<ApresentacaoAlarmes>();
    }
}
