/*
 * Eases a 2D camera on each LateUpdate toward a stored zoom and rotation, while snapping its x and
 * y to the target. SetZoom, SetRotate and Change only store these goals, and SetZoom can also
 * apply the size at once. LateUpdate then closes the gap by a fraction on every frame.
 */
using UnityEngine;

namespace BraveRix.Electric
{
    /// <summary>
    /// Keeps the camera on the target, easing its size and its turn toward the last values asked.
    /// </summary>
    public class CameraFollow : MonoBehaviour
    {
        public static CameraFollow instance;

        public Transform target;
        public float smooth = 2f;

        private Camera cam;
        private float size = 4f;
        private float angle = 0f;

        void Awake()
        {
            instance = this;
            cam = GetComponent<Camera>();
        }

        void LateUpdate()
        {
            if (target)
            {
                transform.position = new Vector3(target.position.x, target.position.y, transform.position.z);
            }
            // Mathf.Lerp clamps t at 1. With smooth 2 and a 0.02 s frame, t is 0.04, so a size of
            // 4 heading to 8 becomes 4.16; a frame of 0.5 s or more snaps straight to the goal.
            float t = Time.deltaTime * smooth;
            transform.SetRotation2D(Mathf.Lerp(transform.GetRotation2D(), angle, t));
            if (cam)
            {
                cam.orthographicSize = Mathf.Lerp(cam.orthographicSize, size, t);
            }
        }

        public void SetZoom(float size, bool immediate)
        {
            this.size = size;
            if (immediate && cam)
            {
                cam.orthographicSize = size;
            }
        }

        /// <summary>
        /// angle -1 turns the camera back upright.
        /// </summary>
        public void SetRotate(float angle, float size)
        {
            this.angle = angle == -1 ? 0 : angle;
            SetZoom(size, false);
        }

        public void Change(float size, float angle)
        {
            SetRotate(angle, size);
        }
    }
}
