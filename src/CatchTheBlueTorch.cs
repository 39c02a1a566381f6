/*
 * After waiting one frame, checks every frame whether this object is within about 0.14 units
 * (squared distance 0.02) of the inspector torch, and if so enables its followPlayer component;
 * with no torch assigned it logs an error instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CatchTheBlueTorch : MonoBehaviour {

	public GameObject BlueTorch;

	private IEnumerator Start()
	{
		if (BlueTorch == null)
		{
			Debug.LogError("Setup Blue torch on Inspector");
			yield break;
		}

		// Wait a bit...
		yield return null;

		// Start checking loop
		StartCoroutine(LoopUpdate());

	}

	private IEnumerator LoopUpdate()
	{
		while (true)
		{
			// Check distance...
			if ((transform.position - BlueTorch.transform.position).sqrMagnitude <= 0.02f)
			{
				// catch!!
				GetComponent<followPlayer>().enabled = true;
			}

			// Wait a frame...
			yield return null;
			yield return new WaitForEndOfFrame();
		}
	}

}
