using UnityEngine;

/// <summary>
/// Swaps between a green and a red reticle depending on how close the enemy is to its target on x.
/// All timers count frames.
/// </summary>
public class aim : MonoBehaviour {
    //transform
    public Transform green_aim1;
    public Transform green_aim2;
    public Transform red_aim1;
    public Transform red_aim2;
    
    //rotation looper
    public float timer_rotate;
    public float timer_rotate2;
    public float timer_blinking;
    public float timer_blinking2;
    
    //shrink first aim
    public float timer_shrink;
    public float timer_unshrink;
    //bool shrink
    public bool shrink;
    public bool unshrink;
    public bool blinking1;
    //bool target
    public bool soundplayed;
    //rotation speed
    float rotate_speed = 0.5f;
    
    //get enemy script
    enemy_ai enemy_script;
    
    //renderer
    SpriteRenderer green_aim1ren;
    SpriteRenderer green_aim2ren;
    SpriteRenderer red_aim1ren;
    SpriteRenderer red_aim2ren;
    
    //sounds
    public AudioSource target_sound;

	// Use this for initialization
	void Start () {
        //get all combat target and assign it
        green_aim1 = GameObject.FindWithTag("green_aim1a").transform;
        green_aim2 = GameObject.FindWithTag("green_aim1b").transform;
        red_aim1 = GameObject.FindWithTag("red_aim1a").transform;
        red_aim2 = GameObject.FindWithTag("red_aim1b").transform;
        //get all renderer
        green_aim1ren = GameObject.FindWithTag("green_aim1a").GetComponent<SpriteRenderer>();
        green_aim2ren = GameObject.FindWithTag("green_aim1b").GetComponent<SpriteRenderer>();
        red_aim1ren = GameObject.FindWithTag("red_aim1a").GetComponent<SpriteRenderer>();
        red_aim2ren = GameObject.FindWithTag("red_aim1b").GetComponent<SpriteRenderer>();
        
        //get enemy script
        enemy_script = GameObject.FindWithTag("enemy").GetComponent<enemy_ai>();
	}
	
	// Update is called once per frame
	void Update () {
        //set default target aim
        Vector3 distance = enemy_script.target.position - enemy_script.transform.position;
        //set if target not near
        if (Mathf.Abs(distance.x) >= enemy_script.maxdistance_x){
            //turn on renderer
            green_aim1ren.enabled = true;
            green_aim2ren.enabled = true;
            red_aim1ren.enabled = false;
            red_aim2ren.enabled = false;
            //add 1 to loop
            timer_rotate += 1;
            //aim rotate loop
            if (timer_rotate >= 0 && timer_rotate <= 120){
                //rotate aim
                green_aim2.Rotate(0,0,2.5f*rotate_speed);
            }
            // 120 frames at +1.25 degrees, then 120 frames at -1.25 degrees, is ±150 degrees, so
            // the swing nets to zero. At 241 the timer resets without rotating.
            if (timer_rotate > 120 && timer_rotate <= 240){
                //rotate aim
                green_aim2.Rotate(0,0,-2.5f*rotate_speed);
            }
            //loop reset
            if (timer_rotate > 240){
                timer_rotate = 0;
            }
            //shrink first aim
            if (shrink){
                //shrink first aim
                green_aim1.localScale -= new Vector3(0.1f,0.1f,0);
                // Scale drops 0.1 per frame for 40 frames, which is 4.0 in total.
                green_aim2.localScale -= new Vector3(0.1f,0.1f,0);
                //timer start
                timer_shrink += 1;
                //if timer to 40
                if (timer_shrink >= 40){
                    //end loop of shrinking
                    green_aim1.localScale = new Vector3(1.363176f,1.363176f,0);
                    green_aim2.localScale = new Vector3(1.363176f,1.363176f,0);
                    //loop set
                    timer_shrink = 0;
                    shrink = false;
                    unshrink = true;
                }
            }
            //unshrink after 100 frames
            if (unshrink){
                //blinking after unshrink
                blinking1 = true;
                //timer start
                timer_unshrink += 1;
                //after 100 frames
                if (timer_unshrink >= 100){
                    //end loop of shrinking
                    green_aim1.localScale = new Vector3(5f,5f,0);
                    green_aim2.localScale = new Vector3(5f,5f,0);
                    //loop set
                    timer_unshrink = 0;
                    shrink = true;
                    unshrink = false;
                    // timer_blinking is not reset, so the next blink phase resumes mid-cycle.
                    blinking1 = false;
                }
            }
            //blinking loop
            if (blinking1){
                //add loop
                timer_blinking += 1;
                //blinking loop
                if (timer_blinking > 10 && timer_blinking <= 20){
                    //turn off first aim
                    green_aim1ren.enabled = false;
                    green_aim2ren.enabled = false;
                }
                //blinking loop
                if (timer_blinking > 20 && timer_blinking <= 30){
                    //turn on first aim
                    green_aim1ren.enabled = true;
                    green_aim2ren.enabled = true;
                    //loop reset
                    timer_blinking = 0;
                }
            }
        }
        //set if target near
        if (Mathf.Abs((enemy_script.target.position - enemy_script.transform.position).x) < enemy_script.maxdistance_x){
            //turn off renderer
            green_aim1ren.enabled = false;
            green_aim2ren.enabled = false;
            red_aim1ren.enabled = true;
            red_aim2ren.enabled = true;
            //add 1 to loop
            timer_rotate2 += 1;
            //aim2 rotate loop
            if (timer_rotate2 >= 0 && timer_rotate2 <= 120){
                //rotate aim
                red_aim2.Rotate(0,0,2.5f*rotate_speed);
            }
            if (timer_rotate2 > 120 && timer_rotate2 <= 240){
                //rotate aim
                red_aim2.Rotate(0,0,-2.5f*rotate_speed);
            }
            //loop reset
            if (timer_rotate2 > 240){
                timer_rotate2 = 0;
            }
            //target red aim
            timer_blinking2 += 1;
            if (timer_blinking2 > 10 && timer_blinking2 <= 20){
                // Re-arms the sound during the hidden phase, so it plays at most once per blink
                // cycle.
                soundplayed = false;
                //turn off second aim
                red_aim1ren.enabled = false;
                red_aim2ren.enabled = false;
            }
            //stop sound if enemy die
            if (enemy_script.enemy_health <= 0){
                // Runs every frame while health is at or below zero, cutting off any sound already
                // playing.
                target_sound.Stop();
            }
            if (timer_blinking2 > 20 && timer_blinking2 <= 30){
                // No new sound starts after the enemy dies.
                if (soundplayed == false && enemy_script.enemy_health > 0){
                    target_sound.Play();
                    soundplayed = true;
                }
                //turn on second aim
                red_aim1ren.enabled = true;
                red_aim2ren.enabled = true;
                //loop reset
                timer_blinking2 = 0;
            }
        }
    }
}
