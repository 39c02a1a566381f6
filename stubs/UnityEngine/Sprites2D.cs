// Stand-in for UnityEngine.SpriteRenderer, TextMesh, Space, Transform.Translate, Time.smoothDeltaTime, Vector3.Set,
// Quaternion.Slerp and ParticleSystem.Emit as the 2D game calls them: values only, nothing is drawn.
namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Vector2 size = Vector2.one;
        public bool enabled = true;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public partial class Transform
    {
        public void Translate(Vector3 translation) { position += rotation * translation; }
    }

    public static partial class Time
    {
        public static float smoothDeltaTime { get { return deltaTime; } }
    }

    public partial struct Vector3
    {
        public void Set(float newX, float newY, float newZ) { x = newX; y = newY; z = newZ; }
    }

    public partial struct Quaternion
    {
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp01(t);
            float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0f) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); dot = -dot; }
            if (dot > 0.9995f) return Normalize(new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t));
            float theta = (float)System.Math.Acos(dot), s = Mathf.Sin(theta);
            float wa = Mathf.Sin((1f - t) * theta) / s, wb = Mathf.Sin(t * theta) / s;
            return new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
        }

        static Quaternion Normalize(Quaternion q)
        {
            float m = Mathf.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
        }
    }

    public partial class ParticleSystem
    {
        public void Emit(int count) { }
    }
}
