using UnityEngine;
using UnityEngine.SceneManagement;

public class splash_screen_finish : MonoBehaviour {
	public float timer;
	public bool start_timer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (start_timer == true)
		{
			// Counted in frames: landing_page loads 70 frames after start_timer is set.
			timer++;
			if (timer >= 70)
			{
				SceneManager.LoadScene("landing_page");
			}
		}
	}
}
