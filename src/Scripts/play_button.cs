/*
 * Play button. A click plays the button sound, tells the blinking_loading canvas to show its
 * loading screen and starts a frame counter; Update loads the tutorial scene once three frames
 * have been counted.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class play_button : MonoBehaviour {
	public GameObject loading_screen;
	public bool soundplayed;
	public AudioSource button_sound;
	public int timer_load;
	public bool count_loading;
	private blinking_loading loadbg;

	// Use this for initialization
	void Start () {
		loadbg = GameObject.FindWithTag ("loading_canvas").GetComponent<blinking_loading> ();
		// Cleared at start so the loading screen only appears after a click.
		loadbg.loading_screen = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (count_loading == true){
			timer_load++;
			if (timer_load >= 3){
				SceneManager.LoadScene ("tutorial");
			}
		}
	}

	void OnMouseDown () {
		if(!soundplayed)
		{
			button_sound.Play();
			soundplayed = true;
		}
		loadbg.loading_screen = true;
		count_loading = true;
	}

	void OnMouseOver () {
	}

	void OnMouseExit () {
	}
}
