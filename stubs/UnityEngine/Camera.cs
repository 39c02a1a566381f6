// Stand-in for UnityEngine.Camera: the type only (EasyTouch's camera lists); partial, so other areas add their members.
namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
    }
}
