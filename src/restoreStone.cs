using UnityEngine;

public class restoreStone : MonoBehaviour {
	private Vector3 pos;
	private Vector3 instancePos;

	// Use this for initialization
	void Start () {
		pos = this.gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		instancePos = this.gameObject.transform.position;
		// Below y = -30 the stone returns to its Start position with zero velocity.
		if (instancePos.y < -30) {
			this.gameObject.transform.position = pos;
			this.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
		}
	}

}
