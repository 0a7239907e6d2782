/*
 * When destroyme runs, it removes this splash object and tells splash_screen_finish to start its
 * timer.
 */
using UnityEngine;

public class destroy_splash_screen : MonoBehaviour {
    private splash_screen_finish sps;
    void Start () {
        sps = GameObject.FindWithTag("splash_screen_finish").GetComponent<splash_screen_finish>();
    }

    // Update is called once per frame
    void Update () {
		
	}

    private void destroyme() {
        Destroy(this.gameObject);
        // Destroy is deferred to the end of the frame, so this flag is still set.
        sps.start_timer = true;
    }
}
