// Stand-in for UnityEngine.MeshFilter: the type only (a delegate parameter); partial, so other areas add their members.
namespace UnityEngine
{
    public partial class MeshFilter : Component
    {
    }
}
