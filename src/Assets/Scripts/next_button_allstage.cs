/*
 * Works as a next-stage button. Whichever loadN flag is set picks the destination, a click arms
 * the matching countN flag, and Update then waits a fixed number of frames before loading that
 * scene. The click also resets the score_sistem failed_number, turns on the blinking_loading
 * screen and plays the button sound once. While it waits, Update stops the navigator's
 * accomplished, counting and rank sounds on every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class next_button_allstage : MonoBehaviour {

	public bool soundplayed = false;

	/// <summary>
	/// These flags are only read, by OnMouseDown, and never written by this script. load1 to load11
	/// lead to stage_2 to stage_12, and load12 leads to final_score.
	/// </summary>
	public bool load1 = false;
	public bool load2 = false;
	public bool load3 = false;
	public bool load4 = false;
	public bool load5 = false;
	public bool load6 = false;
	public bool load7 = false;
	public bool load8 = false;
	public bool load9 = false;
	public bool load10 = false;
	public bool load11 = false;
	public bool load12 = false;

	/// <summary>
	/// Armed by OnMouseDown; each one makes Update count toward loading its scene.
	/// </summary>
	public bool count1 = false;
	public bool count2 = false;
	public bool count3 = false;
	public bool count4 = false;
	public bool count5 = false;
	public bool count6 = false;
	public bool count7 = false;
	public bool count8 = false;
	public bool count9 = false;
	public bool count10 = false;
	public bool count11 = false;
	public bool count12 = false;

	public AudioSource button_sound;

	blinking_loading loadbg;

	/// <summary>
	/// Counts frames since a countN flag was armed, and is shared by every countN branch.
	/// </summary>
	public int timer_load;

	score_sistem prevstage;
	all_navigator navigator_script;

	// Use this for initialization
	void Start () {
		// These references must be found, since Update and OnMouseDown use them without checks.
		loadbg = GameObject.FindWithTag ("loading_canvas").GetComponent <blinking_loading>();
		prevstage = GameObject.FindWithTag ("score_sistem").GetComponent <score_sistem>();
		navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent <all_navigator>();
	}
	
	// Update is called once per frame
	void Update () {
		if (count1 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("stage_2");
			}
		}

		if (count2 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("stage_3");
			}
		}
		if (count3 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("stage_4");
			}
		}
		if (count4 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("stage_5");
			}
		}

		if (count5 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("stage_6");
			}
		}
		if (count6 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("stage_7");
			}
		}
		if (count7 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("stage_8");
			}
		}

		if (count8 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("stage_9");
			}
		}
		if (count9 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("stage_10");
			}
		}
		if (count10 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("stage_11");
			}
		}

		if (count11 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				SceneManager.LoadScene ("stage_12");
			}
		}
		if (count12 == true) {
			navigator_script.accomplished_sound.Stop ();
			navigator_script.counting_sound.Stop ();
			navigator_script.rank_sound.Stop ();
			timer_load+=1;
			if(timer_load >= 50){
				timer_load=0;
				// The last armed flag goes to the final_score scene instead of a stage.
				SceneManager.LoadScene ("final_score");
			}
		}
	}
	
	/// <summary>
	/// OnMouseDown is only sent when this object has a collider. Each loadN that is set arms its
	/// countN, and failed_number is cleared before the next scene loads.
	/// </summary>
	void OnMouseDown()
	{
		
		if (load1 == true) {
			prevstage.failed_number = 0;
			count1 = true;
			loadbg.loading_screen = true;
			// soundplayed is never cleared here, so only the first click plays the sound, while
			// later clicks still set the same flags and the loading screen again.
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}

		if (load2 == true) {
			prevstage.failed_number = 0;
			loadbg.loading_screen = true;
			count2 = true;
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}
		if (load3 == true) {
			prevstage.failed_number = 0;
			loadbg.loading_screen = true;
			count3 = true;
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}
		if (load4 == true) {
			prevstage.failed_number = 0;
			loadbg.loading_screen = true;
			count4 = true;
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}

		if (load5 == true) {
			prevstage.failed_number = 0;
			loadbg.loading_screen = true;
			count5 = true;
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}
		if (load6 == true) {
			prevstage.failed_number = 0;
			loadbg.loading_screen = true;
			count6 = true;
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}
		if (load7 == true) {
			prevstage.failed_number = 0;
			loadbg.loading_screen = true;
			count7 = true;
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}

		if (load8 == true) {
			prevstage.failed_number = 0;
			loadbg.loading_screen = true;
			count8 = true;
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}
		if (load9 == true) {
			prevstage.failed_number = 0;
			loadbg.loading_screen = true;
			count9 = true;
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}
		if (load10 == true) {
			prevstage.failed_number = 0;
			loadbg.loading_screen = true;
			count10 = true;
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}

		if (load11 == true) {
			prevstage.failed_number = 0;
			loadbg.loading_screen = true;
			count11 = true;
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}
		if (load12 == true) {
			prevstage.failed_number = 0;
			loadbg.loading_screen = true;
			count12 = true;
			if (soundplayed == false) {
				button_sound.Play ();
				soundplayed = true;
			}
		}
	}

	void OnMouseOver()
	{
	}
	
	void OnMouseExit()
	{
	}
	
	
}
