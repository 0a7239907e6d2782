/*
 * Returns to the landing_page scene. Start hides the blinking_loading screen; a click shows it,
 * plays the button sound once and starts a 50-frame count in Update, and the scene loads when the
 * count reaches 50.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class next_button_final : MonoBehaviour {

	public bool count = false;

	blinking_loading loadbg;

	public int timer_load;

	public bool soundplayed = false;

	public AudioSource button_sound;

	// Use this for initialization
	void Start () {
		loadbg = GameObject.FindWithTag ("loading_canvas").GetComponent <blinking_loading>();
		loadbg.loading_screen = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (count == true) {
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("landing_page");
			}
		}
	}
	
	void OnMouseDown()
	{		
			count = true;
			loadbg.loading_screen = true;

			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
	}
	
	void OnMouseOver()
	{
	}
	
	void OnMouseExit()
	{
	}
}
