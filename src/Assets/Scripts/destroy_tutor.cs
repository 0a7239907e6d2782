/*
 * Removes this tutorial object once go_button_tutorial sets dest, which happens when its page
 * counter reaches 4.
 */
using UnityEngine;

public class destroy_tutor : MonoBehaviour {
    private go_button_tutorial buttn;
	void Start () {
        buttn = GameObject.Find("go_button_tutorial").GetComponent<go_button_tutorial>();
    }
	
	void Update () {
        if (buttn.dest) {
            Destroy(this.gameObject);
        }
	}
}
