/*
 * Derives camera frustum geometry for subclasses: Start caches the attached Camera, if none was
 * assigned, and its transform, and the corner and distance helpers read both, using the vertical
 * field of view and aspect, so Start has to run before them.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CameraView : MonoBehaviour
{

	protected Camera theCamera;
	protected Transform t;
    

    public float nearClipPlane = 100f;
    public float farClipPlane = 623f;

    protected void Start()
	{
		if (!theCamera) {
			theCamera = GetComponent<Camera> ();
		}
		t = theCamera.transform;
        
	}

	/// <summary>
	/// Corners come back upper-left, upper-right, lower-left, lower-right; height and width are
	/// half-extents of the view at that distance, e.g. 60° FOV and distance 100 give height ≈57.7
	/// and, at 16:9, width ≈102.6.
	/// </summary>
	protected Vector3[] GetClipPlaneCorners(float distance)
	{
		Vector3[] corners = new Vector3[4];
		
		float angle = theCamera.fieldOfView * 0.5f * Mathf.Deg2Rad;
		float aspect = theCamera.aspect;
		
		float height = distance * Mathf.Tan (angle);
		float width = height * aspect;
		
        //0   1

        //2   3
		// UL
		corners[0] = t.position - (t.right * width);
		corners[0] += t.up * height;
		corners[0] += t.forward * distance;
		
		// UR
		corners[1] = t.position + (t.right * width);
		corners[1] += t.up * height;
		corners[1] += t.forward * distance;
		
		// LL
		corners[2] = t.position - (t.right * width);
		corners[2] -= t.up * height;
		corners[2] += t.forward * distance;
		
		// LR
		corners[3] = t.position + (t.right * width);
		corners[3] -= t.up * height;
		corners[3] += t.forward * distance;
		
		return corners;
	}

	protected float GetDistanceToFarClipPlane(float height)
	{
        // Inverse of the height step above: the distance at which a full view height fits, so
        // height 115.5 at 60° gives about 100.
        return height * 0.5f / Mathf.Tan(theCamera.fieldOfView * 0.5f * Mathf.Deg2Rad);
    }


    /// <summary>
    /// Horizontal FOV in degrees from the given camera's vertical FOV and aspect, e.g. 60° at 16:9
    /// gives about 91.5°.
    /// </summary>
    protected float GetFOVHorizontalAngle(Camera cam)
    {

        //相似三角形透视，求出水平最大角度
        return (Mathf.Atan(Mathf.Tan(cam.fieldOfView * Mathf.Deg2Rad * 0.5f) * cam.aspect) * 2) * Mathf.Rad2Deg;
    }

}
