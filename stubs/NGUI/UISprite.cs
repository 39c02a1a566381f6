// Stands in for NGUI's UISprite: the widget's size in pixels.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public int width = 100;
    public int height = 100;
}
