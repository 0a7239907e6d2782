/*
 * Drives a pair of green and a pair of red aim sprites from the horizontal gap between the
 * enemy_ai3 object and its target, checked each frame. At or beyond maxdistance_x the green pair
 * shows, its second sprite swings back and forth, and once shrink or unshrink is set both green
 * sprites loop through shrinking, a blinking hold and a reset to full size. Inside that gap the
 * red pair shows instead, swings and blinks, and the target sound plays once per blink cycle while
 * the enemy has health left.
 */
using UnityEngine;

public class aim3 : MonoBehaviour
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
    private float rotate_speed = 0.5f;

    public bool shrink;
    public bool unshrink;

    public bool blinking1;

    private enemy_ai3 enemy_script;
    private SpriteRenderer green_aim1ren;
    private SpriteRenderer green_aim2ren;
    private SpriteRenderer red_aim1ren;
    private SpriteRenderer red_aim2ren;
    public AudioSource target_sound;
    public bool soundplayed;
    // Use this for initialization
    void Start ()
    {
        // Each tag looked up here must belong to an object in the scene when Start runs, since
        // FindWithTag returns null otherwise and the member access that follows would throw.
        green_aim1 = GameObject.FindWithTag("green_aim3a").transform;
        green_aim2 = GameObject.FindWithTag("green_aim3b").transform;
        red_aim1 = GameObject.FindWithTag("red_aim3a").transform;
        red_aim2 = GameObject.FindWithTag("red_aim3b").transform;
        green_aim1ren = GameObject.FindWithTag("green_aim3a").GetComponent<SpriteRenderer>();
        green_aim2ren = GameObject.FindWithTag("green_aim3b").GetComponent<SpriteRenderer>();
        red_aim1ren = GameObject.FindWithTag("red_aim3a").GetComponent<SpriteRenderer>();
        red_aim2ren = GameObject.FindWithTag("red_aim3b").GetComponent<SpriteRenderer>();
        enemy_script = GameObject.FindWithTag("enemy3").GetComponent<enemy_ai3>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Only the x component is compared, so vertical separation never changes which pair is
        // shown.
        Vector3 distance = enemy_script.target.position - enemy_script.transform.position;

        if (Mathf.Abs(distance.x) >= enemy_script.maxdistance_x)
        {
            green_aim1ren.enabled = true;
            green_aim2ren.enabled = true;
            red_aim1ren.enabled = false;
            red_aim2ren.enabled = false;

                // Timers count frames, not seconds, so all timing here depends on the frame rate.
                // Counts 1 to 120 turn the sprite +1.25 degrees each, 121 to 240 turn it back by
                // the same amount, a 150 degree swing each way, and 241 resets the count without
                // turning.
                timer_rotate++;
                      if (timer_rotate >= 0 && timer_rotate <= 120f)
                      {
                          green_aim2.Rotate(0, 0, 2.5f * rotate_speed);
                      }
                      else if (timer_rotate > 120 && timer_rotate <= 240f)
                      {
                          green_aim2.Rotate(0, 0, -2.5f * rotate_speed);
                      }
                      else if (timer_rotate > 240f)
                      {
                          timer_rotate = 0;
                      }
      

            // Starting from the scale of 5 set when the hold ends, forty steps of 0.1 would reach
            // 1.0, but on the fortieth frame the scale is set to 1.363176 instead and the hold
            // begins.
            if (shrink == true)
            {
                green_aim1.localScale -= new Vector3(0.1f, 0.1f, 0);
                green_aim2.localScale -= new Vector3(0.1f, 0.1f, 0);
                timer_shrink++;
                if (timer_shrink >= 40f)
                {
                    green_aim1.localScale = new Vector3(1.363176f, 1.363176f, 0);
                    green_aim2.localScale = new Vector3(1.363176f, 1.363176f, 0);
                    timer_shrink = 0;
                    shrink = false;
                    unshrink = true;
                }
            }

            // The hold lasts 100 frames with blinking on, then the sprites jump back to scale 5
            // and shrinking starts again. The cycle runs only if shrink or unshrink is already
            // true, since nothing in this class sets them from false.
            if (unshrink == true)
            {
                blinking1 = true;
                timer_unshrink++;
                if (timer_unshrink >= 100f)
                {
                    green_aim1.localScale = new Vector3(5f, 5f, 0);
                    green_aim2.localScale = new Vector3(5f, 5f, 0);
                    timer_unshrink = 0;
                    shrink = true;
                    unshrink = false;
                    blinking1 = false;
                }
            }

            // The renderers were enabled at the top of this branch, so the sprites show for counts
            // 1 to 10, hide for 11 to 20, and at 21 show again with the count reset to 0.
            if (blinking1 == true)
            {
                timer_blinking++;

                if (timer_blinking > 10 && timer_blinking <= 20f)
                {
                    green_aim1ren.enabled = false;
                    green_aim2ren.enabled = false;
                }

                if (timer_blinking > 20 && timer_blinking <= 30f)
                {
                    green_aim1ren.enabled = true;
                    green_aim2ren.enabled = true;
                    timer_blinking = 0;
                }
            }
        }

        // Nothing moves the enemy or target between the two checks, so this branch runs exactly
        // when the green one does not.
        if (Mathf.Abs((enemy_script.target.position -enemy_script.transform.position).x) < enemy_script.maxdistance_x)
        {
            green_aim1ren.enabled = false;
            green_aim2ren.enabled = false;
            red_aim1ren.enabled = true;
            red_aim2ren.enabled = true;

            timer_rotate2++;
            if (timer_rotate2 >= 0 && timer_rotate2 <= 120f)
            {
                red_aim2.Rotate(0, 0, 2.5f * rotate_speed);
            }
            else if (timer_rotate2 > 120 && timer_rotate2 <= 240f)
            {
                red_aim2.Rotate(0, 0, -2.5f * rotate_speed);
            }
            else if (timer_rotate2 > 240)
            {
                timer_rotate2 = 0;
            }

           

            timer_blinking2++;

            // Clearing soundplayed during the hidden phase lets the sound fire again at the next
            // reappearance, giving one play per 21-frame cycle.
            if (timer_blinking2 > 10 && timer_blinking2 <= 20f)
             {
                   soundplayed = false;
                   red_aim1ren.enabled = false;
                   red_aim2ren.enabled = false;



               }
            // Stops the sound every frame once the enemy's health is zero or less, and the health
            // check below keeps it from starting again.
            if (enemy_script.enemy_health <= 0)
            {
                target_sound.Stop();
            }
            
            if (timer_blinking2 > 20 && timer_blinking2 <= 30f)
                  {
                if (!soundplayed && enemy_script.enemy_health > 0)
                {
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
