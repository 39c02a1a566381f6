// Stands in for NGUI's UITexture: the texture a widget shows.
using UnityEngine;

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
}
