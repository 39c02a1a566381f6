/*
 * At start, stretches the x scale of every particle system under this object, including any on the
 * object itself, by how much wider the screen's aspect is than 1280×720, then clears their
 * particles.
 */
using UnityEngine;

public class ScaleParticles : MonoBehaviour
{
    public Camera uiCamera;


    private void Awake()
    {
        
    }

    void Start()
    {
        //适配型号
        Vector2 devResolution = new Vector2(1280, 720);

        float devRatio = devResolution.x / devResolution.y;
        float devWidth = 2 * devRatio;


        Vector2 curResolution = new Vector2(Screen.width, Screen.height);
        float curRatio = curResolution.x / curResolution.y;
        float curWidth = 2 * curRatio;


        // The factors of 2 cancel, leaving curRatio / devRatio; e.g. 2560×1080 gives 2.370 / 1.778
        // ≈ 1.333.
        float scale = curWidth / devWidth;

        Debug.LogError(devWidth + " " + curWidth);
        Debug.LogError(scale);


        ParticleSystem[] pss = GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < pss.Length; i++)
        {
            var main = pss[i].main;

            pss[i].transform.localScale = new Vector3(pss[i].transform.localScale.x * scale, pss[i].transform.localScale.y, pss[i].transform.localScale.z);
            pss[i].Clear();
        }
    }
}
