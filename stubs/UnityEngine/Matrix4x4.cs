// Stand-in for UnityEngine.Matrix4x4: translation, rotation and scale (TRS) applied to points.
namespace UnityEngine
{
    public struct Matrix4x4
    {
        Vector3 m_T, m_S;
        Quaternion m_R;

        public static Matrix4x4 identity { get { return TRS(Vector3.zero, Quaternion.identity, Vector3.one); } }

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4 { m_T = pos, m_R = q, m_S = s }; }

        public Vector3 MultiplyPoint3x4(Vector3 p) { return m_T + m_R * Vector3.Scale(m_S, p); }
    }
}
