using UnityEngine;

/// <summary>
/// Shows the bottom banner when the scene starts.
/// </summary>
public class show_banner : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // AddManager1.Start must already have run, because Instance is only set there; otherwise
        // this reference is null.
        AddManager1.Instance.ShowBanner();
    }
	
	// Update is called once per frame
	void Update () {
	    
	}
}
