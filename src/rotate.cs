using UnityEngine;

public class rotate : MonoBehaviour {
	internal Vector3 euler;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		euler = this.transform.localEulerAngles;
		// 0.02 * 100 adds 2 degrees per frame, not scaled by frame time.
		euler.z += 0.02f * 100.0f;
		this.transform.localEulerAngles = euler;
	}
}
