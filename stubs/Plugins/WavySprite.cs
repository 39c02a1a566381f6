// Stand-in for the WavySprite plugin (a waving flag sprite): holds the texture it shows.
using UnityEngine;

public class WavySprite : MonoBehaviour
{
    public Texture2D texture;
}
