/*
 * Draws a targeting reticle for the enemy tagged "enemy2". When the horizontal gap between that
 * enemy and its target is at least maxdistance_x, a green sprite pair is shown; otherwise a red
 * pair is shown. The second sprite of the active pair swings back and forth. The green pair also
 * shrinks, holds and blinks in a loop, while the red pair blinks and plays a warning sound. Every
 * timer counts frames, not seconds, so the speed of each effect follows the frame rate.
 */
using UnityEngine;

public class aim2 : MonoBehaviour 
{
    public Transform green_aim1;
    public Transform green_aim2;
    public Transform red_aim1;
    public Transform red_aim2;

    public float timer_rotate;
    public float timer_rotate2;
    public float timer_blinking;
    public float timer_blinking2;

    public float timer_shrink;
    public float timer_unshrink;

    public bool shrink;
    public bool unshrink;
    public bool blinking1;

    public bool soundplayed;

    enemy_ai2 enemy_script;
    SpriteRenderer green_aim1ren;
    SpriteRenderer green_aim2ren;
    SpriteRenderer red_aim1ren;
    SpriteRenderer red_aim2ren;

    /// <summary>
    /// At 0.5 this makes each rotation step 1.25 degrees per frame.
    /// </summary>
    float rotate_speed = 0.5f;

    public AudioSource target_sound;

    void Start()
    {
        green_aim1 = GameObject.FindWithTag ("green_aim2a").transform;
        green_aim2 = GameObject.FindWithTag ("green_aim2b").transform;
        red_aim1 = GameObject.FindWithTag ("red_aim2a").transform;
        red_aim2 = GameObject.FindWithTag ("red_aim2b").transform;

        green_aim1ren = GameObject.FindWithTag ("green_aim2a").GetComponent<SpriteRenderer>();
        green_aim2ren = GameObject.FindWithTag ("green_aim2b").GetComponent<SpriteRenderer>();
        red_aim1ren = GameObject.FindWithTag ("red_aim2a").GetComponent<SpriteRenderer>();
        red_aim2ren = GameObject.FindWithTag ("red_aim2b").GetComponent<SpriteRenderer>();

        enemy_script = GameObject.FindWithTag ("enemy2").GetComponent<enemy_ai2> ();
    }

    void Update()
    {
        // This test and the one below are complementary on the same gap, so exactly one branch
        // runs each frame.
        if (Mathf.Abs ((enemy_script.target.position - enemy_script.transform.position).x) >= enemy_script.maxdistance_x) {
            green_aim1ren.enabled = true;
            green_aim2ren.enabled = true;
            red_aim1ren.enabled = false;
            red_aim2ren.enabled = false;

            // The counter rises before it is tested. Frames 1 to 120 turn 150 degrees in total,
            // frames 121 to 240 turn back by the same amount, and frame 241 resets the counter
            // without turning.
            timer_rotate++;
            if (timer_rotate >= 0 && timer_rotate <= 120) {
                green_aim2.Rotate (0, 0, 2.5f * rotate_speed);
            } else if (timer_rotate > 120 && timer_rotate <= 240) {
                green_aim2.Rotate (0, 0, -2.5f * rotate_speed);
            } else if (timer_rotate > 240) {
                timer_rotate = 0;
            }

            // Both flags start false in code, so this loop stays idle until one is set from
            // outside, for example in the Inspector. Each frame removes 0.1 from x and y, which is
            // 4.0 over 40 frames, and then the scale snaps to 1.363176.
            if (shrink == true) {
                green_aim1.localScale -= new Vector3 (0.1f, 0.1f, 0);
                green_aim2.localScale -= new Vector3 (0.1f, 0.1f, 0);
                timer_shrink++;
                if (timer_shrink >= 40) {
                    green_aim1.localScale = new Vector3 (1.363176f, 1.363176f, 0);
                    green_aim2.localScale = new Vector3 (1.363176f, 1.363176f, 0);
                    timer_shrink = 0;
                    shrink = false;
                    unshrink = true;
                }
            }
            // This step runs in the same frame that shrinking ends and holds for 100 counted
            // frames with blinking on. It then jumps to scale 5 and starts shrinking again.
            if (unshrink == true) {
                blinking1 = true;
                timer_unshrink++;
                if (timer_unshrink >= 100) {
                    green_aim1.localScale = new Vector3 (5f, 5f, 0);
                    green_aim2.localScale = new Vector3 (5f, 5f, 0);
                    timer_unshrink = 0;
                    shrink = true;
                    unshrink = false;
                    blinking1 = false;
                }
            }

            if (blinking1 == true) {
                timer_blinking++;
                if (timer_blinking > 10 && timer_blinking <= 20) {
                    green_aim1ren.enabled = false;
                    green_aim2ren.enabled = false;
                }
                if (timer_blinking > 20 && timer_blinking <= 30) {
                    green_aim1ren.enabled = true;
                    green_aim2ren.enabled = true;
                    timer_blinking = 0;
                }
            }
        }

        if (Mathf.Abs ((enemy_script.target.position - enemy_script.transform.position).x) < enemy_script.maxdistance_x) {
            green_aim1ren.enabled = false;
            green_aim2ren.enabled = false;
            red_aim1ren.enabled = true;
            red_aim2ren.enabled = true;

            // The red pair uses its own counter on the same 241-frame swing.
            timer_rotate2++;
            if (timer_rotate2 >= 0 && timer_rotate2 <= 120) {
                red_aim2.Rotate (0, 0, 2.5f * rotate_speed);
            } else if (timer_rotate2 > 120 && timer_rotate2 <= 240) {
                red_aim2.Rotate (0, 0, -2.5f * rotate_speed);
            } else if (timer_rotate2 > 240) {
                timer_rotate2 = 0;
            }

            timer_blinking2++;
            // The hidden window also clears soundplayed, so the next show frame can play the
            // warning once.
            if (timer_blinking2 > 10 && timer_blinking2 <= 20) {
                soundplayed = false;
                red_aim1ren.enabled = false;
                red_aim2ren.enabled = false;
            }
            //防止目标死亡后仍在播放警示音
            if(enemy_script.enemy_health <= 0) {
                target_sound.Stop ();
            }
            if (timer_blinking2 > 20 && timer_blinking2 <= 30) {
                //防止警示音连续播放
                if(soundplayed == false && enemy_script.enemy_health > 0) {
                    target_sound.Play();
                    soundplayed = true;
                }
                red_aim1ren.enabled = true;
                red_aim2ren.enabled = true;
                timer_blinking2 = 0;
            }
        }
    }
}
