/*
 * Passes each trigger-enter collider on to the onTriggerEnter callback, if one is set.
 */
using UnityEngine;

public class T_Bullet : MonoBehaviour {
  
    public System.Action<Collider> onTriggerEnter;

    void Start () {

	}
	
	void Update () {
	
	}

    private void OnTriggerEnter(Collider other)
    {
        if(onTriggerEnter != null)
        {
            onTriggerEnter(other);
        }
    }
}
