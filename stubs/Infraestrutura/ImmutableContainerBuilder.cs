// Stand-in for the maker's Solribex.Infraestrutura.Dependency container: registrations handed on
// to Microsoft.Extensions.DependencyInjection.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency;

/// <summary>
/// One type that the container builds, under each of its keys.
/// </summary>
public sealed record ContainerRegistration(Type Implementacao, IReadOnlyList<Type> Chaves);

public static class ContainerRegistrationExtensions
{
    /// <summary>
    /// Adds each registered type's base types and interfaces as further keys.
    /// </summary>
    public static IEnumerable<ContainerRegistration> WithAbstractions(this IEnumerable<ContainerRegistration> registros) =>
        registros.Select(r => r with { Chaves = r.Chaves.Concat(Abstracoes(r.Implementacao)).Distinct().ToList() });

    private static IEnumerable<Type> Abstracoes(Type tipo)
    {
        for (var baseTipo = tipo.BaseType; baseTipo is not null && baseTipo != typeof(object); baseTipo = baseTipo.BaseType)
            yield return baseTipo;
        foreach (var interfaceTipo in tipo.GetInterfaces())
            yield return interfaceTipo;
    }
}

public class ImmutableContainerBuilder
{
    private readonly IReadOnlyList<ContainerRegistration> registros;

    public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registros)
    {
        this.registros = registros.ToList();
    }

    protected static ContainerRegistration CreateTransient<T>() where T : class =>
        new(typeof(T), new[] { typeof(T) });

    /// <summary>
    /// Builds the container; each key resolves a fresh instance of its registered type.
    /// </summary>
    public IServiceProvider Build()
    {
        var servicos = new ServiceCollection();
        foreach (var registro in registros)
            foreach (var chave in registro.Chaves)
                servicos.AddTransient(chave, registro.Implementacao);
        return servicos.BuildServiceProvider();
    }
}
