/*
 * Runs the tutorial. Each click on the button advances add_button, and Update shows the matching
 * page 0 to 3. At 4 it disables its collider so no more clicks register, sets dest so
 * destroy_tutor removes the tutorial, raises the loading overlay and loads stage_1 after 50
 * frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class go_button_tutorial : MonoBehaviour {
    public GameObject go_1;
    public GameObject go_2;

    public GameObject bg_tutor1;
    public GameObject bg_tutor2;
    public GameObject bg_tutor3;
    public GameObject bg_tutor4;

    public int add_button;
    public int timer_load;

    public bool soundplayed;
    public AudioSource button_sound;
    private blinking_loading loadbg;

    public bool dest;
    BoxCollider2D box;
    // Use this for initialization
    void Start () {
        go_1.SetActive(true);
        go_2.SetActive(false);
        box = GetComponent<BoxCollider2D>();
        loadbg = GameObject.FindWithTag("loading_canvas").GetComponent<blinking_loading>();
        // The overlay object survives scene loads, so its flag is cleared here in case a previous
        // load left it raised.
        loadbg.loading_screen = false;
    }
	
	// Update is called once per frame
	void Update () {

        if (add_button == 0) {
            bg_tutor1.SetActive(true);
            bg_tutor2.SetActive(false);
            bg_tutor3.SetActive(false);
            bg_tutor4.SetActive(false);
        }

        if (add_button == 1) {
            bg_tutor1.SetActive(false);
            bg_tutor2.SetActive(true);
            bg_tutor3.SetActive(false);
            bg_tutor4.SetActive(false);
        }

        if (add_button == 2) {
            bg_tutor1.SetActive(false);
            bg_tutor2.SetActive(false);
            bg_tutor3.SetActive(true);
            bg_tutor4.SetActive(false);
        }

        if (add_button == 3) {
            bg_tutor1.SetActive(false);
            bg_tutor2.SetActive(false);
            bg_tutor3.SetActive(false);
            bg_tutor4.SetActive(true);
        }

        // This branch runs on every frame once the count reaches 4. timer_load counts frames, so
        // the scene load fires on the 50th frame.
        if (add_button == 4) { //kalo selesai tutorial
            // OnMouseDown needs a collider, so turning it off stops add_button from going past 4.
            box.enabled = false;
            dest = true;
            loadbg.loading_screen = true;
            timer_load++;
            if (timer_load >= 50) {
                SceneManager.LoadScene("stage_1");
            }
        }
    }

    private void OnMouseDown() {
        add_button++;

        // The sound plays once per press. OnMouseUp clears the flag for the next press.
        if (!soundplayed) {
            button_sound.Play();
            soundplayed = true;
        }
        go_1.SetActive(false);
        go_2.SetActive(true);
    }

    private void OnMouseUp() {
        soundplayed = false;
        go_1.SetActive(true);
        go_2.SetActive(false);
    }
}
