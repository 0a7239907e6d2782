/*
 * Hides this canvas as soon as the loading overlay's flag goes up, and never turns it back on.
 */
using UnityEngine;

public class canvas_disable : MonoBehaviour {
    private blinking_loading loadbg;
    private Canvas can;

    void Start () {
        loadbg = GameObject.FindWithTag("loading_canvas").GetComponent<blinking_loading>();
        can = GetComponent<Canvas>();
    }
	
	void Update () {
        if (loadbg.loading_screen) {
            can.enabled = false;
        }
    }
}
