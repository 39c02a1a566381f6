// Stand-in for UnityEngine.Camera's culling mask and projection kind (NGUI's camera for a layer).
namespace UnityEngine
{
    public partial class Camera
    {
        public int cullingMask = -1;
        public bool orthographic = true;
    }
}
