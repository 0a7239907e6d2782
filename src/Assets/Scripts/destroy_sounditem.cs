/*
 * Schedules the removal of this sound object two seconds out. It is called on every frame.
 */
using UnityEngine;

public class destroy_sounditem : MonoBehaviour {
	void Start () {
		
	}
	
	void Update () {
        Destroy(gameObject, 2f);
    }
}
