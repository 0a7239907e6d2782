/*
 * Keeps one ad object alive across scene loads, initialises AdMob on Start and shows a
 * bottom-centred banner on request.
 */
using UnityEngine;

public class AddManager1 : MonoBehaviour {
	public static AddManager1 Instance { get; set; }
	// Use this for initialization
	void Start () {
        // Instance is null until this Start has run.
        Instance = this;
        DontDestroyOnLoad(gameObject);
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
    }
    public void ShowBanner(){
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0);
    }
}
