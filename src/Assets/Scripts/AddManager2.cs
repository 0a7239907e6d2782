/*
 * Initialises AdMob, preloads one interstitial on Start, and exposes ShowVideo, which shows it
 * only when AdMob reports it ready.
 */
using UnityEngine;

public class AddManager2 : MonoBehaviour {
	public static AddManager2 Instance { get; set; }
	// Use this for initialization
	void Start () {
        Instance = this;
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();
    }
    public void ShowVideo(){
        // When not ready, the call does nothing.
        if (admob.Admob.Instance().isInterstitialReady()){
            admob.Admob.Instance().showInterstitial();
        }
    }
}
