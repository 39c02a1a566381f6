// Stands in for NGUI's NGUITools: the UI sound volume, kept in PlayerPrefs as NGUI does; child
// creation, activation and the camera that draws a layer.
using UnityEngine;

public static class NGUITools
{
    public static float soundVolume
    {
        get { return PlayerPrefs.GetFloat("Sound", 1f); }
        set { PlayerPrefs.SetFloat("Sound", value); }
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab, parent.transform);
        go.layer = parent.layer;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        return go;
    }

    public static void SetActive(GameObject go, bool state)
    {
        go.SetActive(state);
    }

    public static Camera FindCameraForLayer(int layer)
    {
        Camera cam = Object.FindObjectOfType<Camera>();
        return cam != null && (cam.cullingMask & (1 << layer)) != 0 ? cam : null;
    }
}
