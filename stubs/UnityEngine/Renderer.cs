// Stand-in for UnityEngine.Renderer and MeshRenderer: the sorting order only, nothing is drawn.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        public int sortingOrder;
    }

    public partial class MeshRenderer : Renderer
    {
    }
}
