/*
 * Back button for the tutorial pages. A press shows the pressed sprite, lowers
 * go_button_tutorial.add_button by one, and goes to landing_page once the count drops below zero.
 * Releasing restores the normal sprite.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class prev_button_tutorial : MonoBehaviour {
	public GameObject go_1;
	public GameObject go_2;
	public bool soundplayed;
	public AudioSource button_sound;
	private go_button_tutorial gobutt;

	// Use this for initialization
	void Start () {
		go_1.SetActive(true);
		go_2.SetActive(false);
		gobutt = GameObject.Find ("go_button_tutorial").GetComponent<go_button_tutorial>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown () {
		if(!soundplayed)
		{
			button_sound.Play();
			soundplayed = true;
		}
		go_1.SetActive(false);
		go_2.SetActive(true);
		gobutt.add_button = gobutt.add_button - 1;
		// Example: add_button 0 becomes -1 and the landing page loads.
		if (gobutt.add_button < 0)
		{
			SceneManager.LoadScene ("landing_page");
		}
	}

	void OnMouseUp () {
		soundplayed = false;
		go_1.SetActive(true);
		go_2.SetActive(false);
	}

	void OnMouseOver () {
	}
	
	void OnMouseExit () {
	}
}
