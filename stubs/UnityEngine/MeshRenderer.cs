// Stand-in for UnityEngine.MeshRenderer: the type only (a delegate parameter); partial, so other areas add their members.
namespace UnityEngine
{
    public partial class MeshRenderer : Renderer
    {
    }
}
