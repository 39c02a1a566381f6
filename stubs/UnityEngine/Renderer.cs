// Stand-in for UnityEngine.Renderer and Material: nothing is drawn; materials keep their settings and named colours.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] m_Materials = { new Material() };

        public Material[] materials { get { return m_Materials; } set { m_Materials = value; } }
        public Material material { get { return m_Materials[0]; } set { m_Materials[0] = value; } }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();

        public int renderQueue { get; set; } = 2000;
        public Vector2 mainTextureOffset { get; set; }

        public Color GetColor(string name) { return m_Colors.TryGetValue(name, out Color c) ? c : default(Color); }
        public void SetColor(string name, Color value) { m_Colors[name] = value; }
    }
}
