// Stand-in for UnityEngine.MeshFilter: the type only (a delegate parameter).
namespace UnityEngine
{
    public class MeshFilter : Component
    {
    }
}
