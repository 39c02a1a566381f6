// Stand-in for UnityEngine.Rigidbody2D, MeshCollider, Bounds, Ray, RaycastHit, Physics and Gizmos: no simulation; a ray hits the nearest collider box.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    // No mesh: the scene sets the collider's world box.
    public class MeshCollider : Collider
    {
        public Bounds bounds { get; set; }
    }

    public struct Bounds
    {
        public Vector3 center, extents;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }

        // Slab test: the distance along the ray to where it enters the box.
        public bool IntersectRay(Ray ray, out float distance)
        {
            float near = 0f, far = float.MaxValue;
            distance = 0f;
            for (int i = 0; i < 3; i++)
            {
                float o = i == 0 ? ray.origin.x : i == 1 ? ray.origin.y : ray.origin.z;
                float d = i == 0 ? ray.direction.x : i == 1 ? ray.direction.y : ray.direction.z;
                float c = i == 0 ? center.x : i == 1 ? center.y : center.z;
                float e = i == 0 ? extents.x : i == 1 ? extents.y : extents.z;
                if (d == 0f) { if (o < c - e || o > c + e) return false; continue; }
                float t1 = (c - e - o) / d, t2 = (c + e - o) / d;
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            foreach (GameObject go in EngineHost.AllObjects())
            {
                if (!go.activeInHierarchy) continue;
                // Only MeshCollider components are tested, and a disabled one still blocks the
                // ray; Unity's Raycast also tests other collider types and skips disabled
                // colliders.
                foreach (MeshCollider c in go.GetComponents<MeshCollider>())
                    if (c.bounds.IntersectRay(ray, out float d) && d <= maxDistance && d < hitInfo.distance)
                        hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d, collider = c };
            }
            return hitInfo.collider != null;
        }
    }

    // Gizmos are drawn by the editor only.
    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }
}
