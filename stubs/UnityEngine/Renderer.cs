// Stand-in for UnityEngine.Renderer: the base type of MeshRenderer; partial, so other areas add their members.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
    }
}
