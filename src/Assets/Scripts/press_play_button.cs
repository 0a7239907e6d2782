using UnityEngine;

public class press_play_button : MonoBehaviour {
	public float timer;
	public GameObject button;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Counted in frames, so blink speed follows frame rate. Hidden on frames 21 to 40, shown
		// again at 41, then the count restarts.
		timer++;
		if(timer > 20 && timer <= 40)
		{
			button.SetActive(false);
		}
		if(timer > 40 && timer <= 60)
		{
			button.SetActive(true);
			timer = 0;
		}
	}
}
