// Stand-in for UnityEngine.SpriteRenderer, TextMesh and Space as the 2D game calls them: values only, nothing is drawn.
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
}
