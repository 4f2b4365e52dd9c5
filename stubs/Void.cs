// Stand-in for the maker's Solribex.Void: the type argument of a screen that takes no parameter
// or gives no result.
namespace Solribex;

public sealed class Void
{
    private Void()
    {
    }
}
