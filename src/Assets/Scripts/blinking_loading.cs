/*
 * Shows a loading overlay. While loading_screen is true it shows the background and cycles four
 * text objects, one at a time, in the order 4, 1, 2, 3. When loading_screen is false it hides the
 * background. go_button_tutorial raises the flag before loading a scene and clears it in its own
 * Start, and canvas_disable reads it.
 */
using UnityEngine;
using UnityEngine.UI;

public class blinking_loading : MonoBehaviour {
    public GameObject bg_load;
    public GameObject loading_text1;
    public GameObject loading_text2;
    public GameObject loading_text3;
    public GameObject loading_text4;
    /// <summary>
    /// These timers count Update calls, not seconds, so each phase lasts ten frames whatever the
    /// frame rate.
    /// </summary>
    public int timer1;
    public int timer2;
    public int timer3;
    public int timer4;
    public bool blink1;
    public bool blink2;
    public bool blink3;
    public bool blink4;
    public bool loading_screen;

    // Use this for initialization
    void Start () {
        blink4 = true;
    }

    // Update is called once per frame
    void Update() {
        // This keeps the overlay alive through SceneManager.LoadScene, so it is still there when
        // the next scene's scripts look it up.
        DontDestroyOnLoad(this.gameObject.transform.gameObject);

        if (loading_screen) {
            bg_load.SetActive(true);

            if (blink1) {
                loading_text4.SetActive(false);
                loading_text1.SetActive(true);

                timer1++;

                if (timer1 >= 10) {
                    timer1 = 0;
                    blink1 = false;
                    // The blocks run in sequence, so the next phase starts in this same frame.
                    // When timer1 reaches 10, the blink2 block below hides text1, shows text2 and
                    // counts timer2 to 1 at once. Only the step from phase 4 back to phase 1 waits
                    // a frame, because that block has already run.
                    blink2 = true;
                }
            }

            if (blink2) {
                loading_text1.SetActive(false);
                loading_text2.SetActive(true);

                timer2++;

                if (timer2 >= 10) {
                    timer2 = 0;
                    blink2 = false;
                    blink3 = true;
                }
            }

            if (blink3) {
                loading_text2.SetActive(false);
                loading_text3.SetActive(true);

                timer3++;

                if (timer3 >= 10) {
                    timer3 = 0;
                    blink3 = false;
                    blink4 = true;
                }
            }

            if (blink4) {
                loading_text3.SetActive(false);
                loading_text4.SetActive(true);

                timer4++;

                if (timer4 >= 10) {
                    timer4 = 0;
                    blink4 = false;
                    blink1 = true;
                }
            }
        }

        if (!loading_screen) {
            bg_load.SetActive(false);
        }
    } //end update
}
