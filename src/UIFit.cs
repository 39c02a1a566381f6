/*
 * On each Space press, moves go to its Start position scaled to the screen against a 1280x720
 * reference and then by a root-scale ratio. All inputs are sampled once in Start, so repeated
 * presses never compound.
 */
using UnityEngine;

public class UIFit : MonoBehaviour

{
    public UIRoot uiRoot;
    public GameObject go;
    public float devRootScale;
    public float fitRootScale;
    public Vector2 resolustionRatio;
    public Vector3 devPosition;
    public Vector3 fitPosition;
    public Vector3 devFitPosition;

    // Start is called before the first frame update
    void Start()
    {
        devRootScale = GetDevUIRootScale();
        fitRootScale=GetFitUIRootScale();
        resolustionRatio = new Vector2(Screen.width / 1280f, Screen.height / 720f);
        devPosition = go.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            fitPosition = new Vector3(devPosition.x * resolustionRatio.x, devPosition.y * resolustionRatio.y, devPosition.z);
            // fitRootScale/devRootScale equals viewSize/height; at 1024x768 that is 960/768 =
            // 1.25. So (100, 50, 0) becomes (80, 53.3, 0) and then (100, 66.7, 0), and z is scaled
            // by this ratio too.
            devFitPosition = fitPosition * fitRootScale / devRootScale;
            go.transform.position = devFitPosition;
        }

    }

    private Vector3 GetDevFitPosition(Vector3 devPosition)
    {
        Vector3 position = new Vector3(devPosition.x * resolustionRatio.x, devPosition.y * resolustionRatio.y, devPosition.z);
        devFitPosition = position * fitRootScale / devRootScale;
        return devFitPosition;

    }

    private float GetDevUIRootScale()
    {
        float developRatio = 1280f / 720f;
        float currentRatio = (float)Screen.width / (float)Screen.height;
        // A screen narrower than 16:9 widens the view size. At 1024x768 it is 1280/1.333 = 960,
        // giving a scale of 2/960; at 16:9 or wider the scale is 2/720.
        float currentViewSize = developRatio > currentRatio ? Mathf.RoundToInt(1280f / currentRatio) : 720f;
        return 2f / currentViewSize;
    }

    private float GetFitUIRootScale()
    {
        return 2f / Screen.height;
    }

}
