using UnityEngine;

public class rotationUsingSync : MonoBehaviour {

	private DynamicLight2D.DynamicLight light2d;

	private Vector3 _lRotation;
	public float speed = 40;
	private Vector3 lPosition;

	// Use this for initialization
	void Start () {
		light2d = GetComponent<DynamicLight2D.DynamicLight> ();
	}
	
	// Update is called once per frame
	void Update () {

		if (light2d) {
			
			_lRotation = light2d.transform.localEulerAngles;
			// Adds speed degrees each frame (40 by default), not scaled by frame time.
			_lRotation.z += speed;
			light2d.setRotationSync (_lRotation);

		}
	}
}
