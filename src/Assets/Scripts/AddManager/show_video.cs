/*
 * Once nav.enemy_die reaches nav.enemy_max_die, asks AddManager2 for an interstitial every 120
 * frames, stopping after the first check that finds one ready.
 */
using UnityEngine;

public class show_video : MonoBehaviour {
    float timer;
    all_navigator nav;
    
    public bool show_vid;

	// Use this for initialization
	void Start () {
        nav = GameObject.FindWithTag("all_navigator").GetComponent<all_navigator>();	
	}
	
	// Update is called once per frame
	void Update () {
	    if (nav.enemy_die >= nav.enemy_max_die){
            // Counts frames, not seconds, so the interval depends on frame rate.
            timer += 1;
            if (timer >= 120){
                if (show_vid == false){
                    show_vid = admob.Admob.Instance().isInterstitialReady();
                    AddManager2.Instance.ShowVideo();
                }
                timer = 0;
            }
        }
    }
}
