// Stand-in for the maker's Solribex.Validation checks.
using System;

namespace Solribex.Validation;

public static class Verify
{
    /// <summary>
    /// Throws when the condition does not hold, naming the value that failed.
    /// </summary>
    public static void Operation(bool condicao, string nome, string mensagem)
    {
        if (!condicao)
            throw new InvalidOperationException($"{nome}: {mensagem}");
    }
}
