// Stand-in for UnityEngine.Camera: the component type only (nothing is rendered).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }
}
