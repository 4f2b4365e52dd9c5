// Stand-in for the maker's Solribex.Apresentacao.Avalonia.Utils task helpers.
using System.Threading.Tasks;

namespace Solribex.Apresentacao.Avalonia.Utils;

public static class TaskExtensions
{
    /// <summary>
    /// Starts the task without waiting for it; a fault is left to the task itself.
    /// </summary>
    public static void NoSync(this Task tarefa)
    {
        _ = tarefa;
    }

    /// <summary>
    /// Awaits the task going back to the caller's context (the UI thread).
    /// </summary>
    public static Task WithSync(this Task tarefa) => tarefa;
}
