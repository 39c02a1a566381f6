// Stand-in for UnityEngine 2D physics (Collider2D, BoxCollider2D, Physics2D.Raycast, RaycastHit2D): no simulation;
// a ray of zero length hits the topmost enabled box around the point, boxes turning with their transform.
namespace UnityEngine
{
    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 offset;
        public Vector2 size = Vector2.one;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public static class Physics2D
    {
        // Only the zero-direction point test is done: what lies under origin.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            RaycastHit2D hit = new RaycastHit2D();
            foreach (GameObject go in EngineHost.AllObjects())
            foreach (BoxCollider2D box in go.GetComponents<BoxCollider2D>())
            {
                if (!box.isActiveAndEnabled || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
                Transform t = box.transform;
                Vector3 local = Quaternion.Inverse(t.rotation) * ((Vector3)origin - t.position);
                Vector3 s = t.lossyScale;
                float x = local.x / s.x - box.offset.x, y = local.y / s.y - box.offset.y;
                if (Mathf.Abs(x) <= box.size.x * 0.5f && Mathf.Abs(y) <= box.size.y * 0.5f) hit.collider = box;
            }
            return hit;
        }
    }
}
