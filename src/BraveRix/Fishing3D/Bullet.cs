/*
 * Simulates a bullet in screen space, one step per Update. Each step ages the bullet and, while
 * its locked fish is uncaught and its object still exists, steers straight at it. The bullet then
 * moves at a fixed pixel speed and reflects off any screen edge it is crossing outward. It is
 * placed through the UI camera, and the scene fish manager is asked for a fish within the hit
 * radius. Expired turns true after LifeTime seconds, but Update keeps moving the bullet; the
 * caller removes it.
 */
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 炮弹: 在屏幕坐标中飞行, 碰到屏幕边缘反弹, 有锁定鱼时追踪它且只击中它
    /// </summary>
    public class Bullet
    {
        /// <summary>
        /// Pixels per second, since it scales screen positions by the frame delta.
        /// </summary>
        public const float Speed = 1200f;
        /// <summary>
        /// Screen-pixel radius passed to the fish hit test.
        /// </summary>
        public const float HitRadius = 60f;
        public const float LifeTime = 5f;

        public GameObject gameObject;
        private Vector3 screenPos;
        private Vector3 direction;
        private Fish target;
        private float time;

        public Bullet(GameObject go, Vector3 screenPos, Vector3 direction, Fish target)
        {
            this.gameObject = go;
            this.screenPos = screenPos;
            this.direction = direction;
            this.target = target;
        }

        public bool Expired
        {
            get { return time >= LifeTime; }
        }

        /// <summary>
        /// 返回击中的鱼, 没有时为null
        /// </summary>
        public Fish Update(float delta)
        {
            time += delta;
            // A destroyed GameObject converts to false, so homing stops if the target is removed.
            if (target != null && !target.Catched && target.gameObject)
            {
                Vector3 d = target.ScreenPos - screenPos;
                // Steers only in the screen plane, leaving the depth used by ScreenToWorldPoint
                // unchanged.
                d.z = 0;
                direction = d.normalized;
            }
            screenPos += direction * Speed * delta;
            // Reflects only while outside and still moving outward, so a bullet past the edge is
            // not flipped back each frame: x = -5 with direction.x = -0.6 becomes 0.6.
            if ((screenPos.x < 0 && direction.x < 0) || (screenPos.x > Screen.width && direction.x > 0))
            {
                direction.x = -direction.x;
            }
            if ((screenPos.y < 0 && direction.y < 0) || (screenPos.y > Screen.height && direction.y > 0))
            {
                direction.y = -direction.y;
            }
            gameObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(screenPos);
            Fish fish = SceneFishManager.Current.HitTest(screenPos, HitRadius);
            // A locked bullet ignores every other fish and reports nothing until it touches its
            // target.
            if (target != null && fish != target)
            {
                return null;
            }
            return fish;
        }
    }
}
