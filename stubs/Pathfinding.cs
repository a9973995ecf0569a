// Stand-in for the A* Pathfinding Project's namespace: the scripts import it and use none of its types.
// A namespace reaches another assembly only through a type in it, so it holds one empty internal class.
namespace Pathfinding
{
    internal class Namespace
    {
    }
}
