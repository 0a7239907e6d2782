using UnityEngine;

/// <summary>
/// Removes the banner on every frame for as long as this component is enabled, so a banner shown
/// elsewhere cannot stay up here.
/// </summary>
public class disable_ads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Runs every frame, not once in Start.
        admob.Admob.Instance().removeBanner();
    }
}
