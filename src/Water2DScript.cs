/*
 * Scrolls the texture of this renderer's own material instance by speed per second; the default
 * 0.01 on x wraps once every 100 seconds.
 */
using UnityEngine;

public class Water2DScript : MonoBehaviour
{
    Renderer rend;
    Material mat;
    public Vector2 speed = new Vector2(0.01f, 0f);

    void Awake()
    {
        rend = GetComponent<Renderer>();
        mat = rend.material;
    }

    void LateUpdate()
    {
        mat.mainTextureOffset += Time.deltaTime * speed;
    }
}
