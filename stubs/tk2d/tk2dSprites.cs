// Stand-in for 2D Toolkit's sprite, animation and text types (tk2dBaseSprite, tk2dSpriteAnimator,
// tk2dSpriteAnimationClip, tk2dTextMesh, tk2dFont, tk2dFontData). Art is blank, so nothing is drawn or animated.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
}

public class tk2dSpriteAnimationClip
{
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool playAutomatically;

    public void Play(string name)
    {
    }
}

public class tk2dFontData : MonoBehaviour
{
}

public class tk2dFont : MonoBehaviour
{
    public tk2dFontData data;
}

public class tk2dTextMesh : MonoBehaviour
{
    public tk2dFontData font;
    public string text = "";
    public int SortingOrder;

    /// <summary>Rebuilds the text's mesh after changes.</summary>
    public void Commit()
    {
    }
}
