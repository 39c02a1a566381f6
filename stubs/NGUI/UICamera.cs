// Stand-in for NGUI's UICamera: the UI event camera; currentCamera is the camera of the last event (the newest UICamera until one comes).
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public static Camera mainCamera;
    public static Camera currentCamera;

    void Awake()
    {
        Camera cam = GetComponent<Camera>();
        if (mainCamera == null) mainCamera = cam;
        currentCamera = cam;
    }
}
