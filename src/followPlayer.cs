using UnityEngine;

// Left disabled in the scene; CatchTheBlueTorch enables it, and from then on its object keeps to the player.
public class followPlayer : MonoBehaviour {

	public Transform player;

	void Update () {
		transform.position = player.position;
	}
}
