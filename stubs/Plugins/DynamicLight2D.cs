// Stand-in for the DynamicLight2D plugin's light: nothing is lit; setRotationSync turns the light at once.
using UnityEngine;

namespace DynamicLight2D
{
    public class DynamicLight : MonoBehaviour
    {
        public void setRotationSync(Vector3 rotation) { transform.localEulerAngles = rotation; }
    }
}
