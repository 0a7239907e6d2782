/*
 * Switches the exit image to its pressed sprite and loads landing_page. soundplayed makes the
 * click sound play only once until unpress_exit clears it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class exit_button_all : MonoBehaviour {
    public AudioSource button_sound;
    public bool soundplayed;

    public Sprite img_exit1;
    public Sprite img_exit2;
    private Image img_exit;

    void Start () {
        // A single Image found by tag is shared, so every button using this script swaps the same
        // image.
        img_exit = GameObject.FindWithTag("image_exit").GetComponent<Image>();
    }

    public void press_exit() {
        img_exit.sprite = img_exit2;
        SceneManager.LoadScene("landing_page");

        if (!soundplayed) {
            button_sound.Play();
            soundplayed = true;
        }
    }

    public void unpress_exit() {
        img_exit.sprite = img_exit1;
        soundplayed = false;
    }
}
