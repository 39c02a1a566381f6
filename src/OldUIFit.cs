/*
 * Repositions and rescales one object from a 1280×720 design layout to the current screen under an
 * orthographic UI camera. Start snapshots the screen ratio and the object's design position and
 * scale. Space applies Fit from those snapshots and F1 restores them with Reset, so either key can
 * be pressed repeatedly without the changes compounding.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class OldUIFit : MonoBehaviour {

    /// <summary>
    /// UIRoot对象
    /// </summary>
    public GameObject uiRoot;
    /// <summary>
    /// UI摄像机（2D）
    /// </summary>
    public Camera camara;
    /// <summary>
    /// 被适配物体
    /// </summary>
    public GameObject go;

    public Vector3 devPosition;
    public Vector3 devScale;
    public Vector3 fitPosition;
    public Vector3 fitScale;
    public Vector2 ratio;
    public float devScaleFactor;
    public float fitScaleFactor;
    public float subScaleFactor;

    void Start()
    {
        GetRatio();

        devPosition = go.transform.position;
        devScale = go.transform.localScale;

        devScaleFactor = 1.0f / 360;
        fitScaleFactor = 2f / Screen.height;

        subScaleFactor = devScaleFactor - fitScaleFactor;
        
    }

    void Update () {
        
        if (Input.GetKeyDown(KeyCode.Space)) 
        {
            Fit();
            return;
        }

        if (Input.GetKeyDown(KeyCode.F1) ) 
        {
            Reset();
        }
    }

    public void GetRatio()
    {
        ratio = new Vector2(Screen.width / 1280.0f, Screen.height / 720.0f);
    }

    public void Fit()
    {
        // Integer division, so an odd height such as 1081 gives size 540; with size at half the
        // screen height, one world unit spans about one pixel.
        camara.orthographicSize = Screen.height / 2;
        
        fitPosition = new Vector3(devPosition.x * ratio.x, devPosition.y * ratio.y, devPosition.z);
        go.transform.position = fitPosition;

        fitScale = devScale * GetScaleRatio();
        go.transform.localScale = fitScale;
    }

    public void Reset()
    {
        go.transform.position = devPosition;
        go.transform.localScale = devScale;
    }

    /// <summary>
    /// The smaller axis ratio keeps the scaled object within both axes, e.g. 2560×1080 gives ratio
    /// (2, 1.5) and a scale of 1.5.
    /// </summary>
    public float GetScaleRatio()
    {
        if(ratio.x > ratio.y)
        {
            return ratio.y;
        }
        return ratio.x;
    }
}
