// Stand-in for PoolManager's namespace PathologicalGames: imported by the Fishing3D views, none of its types used.
namespace PathologicalGames
{
    internal class PoolManager { }
}
