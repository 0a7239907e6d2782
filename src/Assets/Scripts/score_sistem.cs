using UnityEngine;

public class score_sistem : MonoBehaviour {
	public int total_score;
	public int failed_number;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps this object, with total_score and failed_number, across scene loads.
		DontDestroyOnLoad(transform.gameObject);
	}
}
