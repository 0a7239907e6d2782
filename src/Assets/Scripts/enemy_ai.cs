/*
 * Drives one enemy that chases the object tagged yaoming in a two-lane side view. It reacts to
 * lane changes, hits, retreats and death, all inside one Update call per frame. Start looks up
 * every collaborator by tag: the sprite's enemy_event, Animator and SpriteRenderer, the target's
 * bike_yao, the all_navigator and the stage_sound. Update reads public flags such as get_hit,
 * get_attacked, trans_attack, back, back_fear, get_cloth, expl and get_number, which it clears but
 * never sets to true, and runs each as a phase that counts frames until a limit. Block order
 * inside Update matters: movement and lane changes first, then retreats and healing, death,
 * floating hit numbers, and last the health-bar sprites.
 */
using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// Each timed phase is a bool flag paired with a float counter that goes up by one per Update.
/// Phase lengths are therefore frames, not seconds, and change with frame rate.
/// </summary>
public class enemy_ai : MonoBehaviour {
    public Transform target;
    /// <summary>
    /// Starts at 100. Healing can push it past 100, and the clamp after healing brings it back to
    /// 100. Once it reaches 0 or below, the death block pins it at 0. The health bar only changes
    /// on exact multiples of ten, so a value such as 75 leaves the last bar shown.
    /// </summary>
    public int enemy_health = 100;
    /// <summary>
    /// explotion is shown for 45 frames whenever expl is set. The health100 to health0 objects are
    /// bar sprites; the health-bar block keeps one active for each multiple of ten and hides all of
    /// them at the end of death.
    /// </summary>
    public GameObject explotion,
		health100, health90, health80, health70, health60, health50, health40, health30, health20, health10, health0;
	/// <summary>
	/// Floating damage numbers. The colour comes from current health: green above 60, yellow above
	/// 20 up to 60, red from 0 to 20. The size comes from enemy_event.hit_value being 10, 20 or 40.
	/// </summary>
	public GameObject green_ten, green_twenty, green_forty, yellow_ten, yellow_twenty, yellow_forty, red_ten, red_twenty, red_forty;
	/// <summary>
	/// Shown while the heal is counting up and during death. Hidden when healing ends, when the
	/// fear or cloth stay phase ends, and when the death timer ends.
	/// </summary>
	public GameObject addhealth_particle;
    /// <summary>
    /// Aim markers are only touched in the death block, where all four are hidden.
    /// </summary>
    public GameObject green_aim1, green_aim2, red_aim1, red_aim2;
	/// <summary>
	/// Speed of the leftward retreat in both the back_fear and get_cloth phases.
	/// </summary>
	public float movespeed_fear;
	/// <summary>
	/// The maxdistance_ values are compared with the absolute x gap to the target. Speeds are in
	/// units per second and are scaled by Time.deltaTime. Each timer_ field counts frames up to its
	/// paired limit_timer value. decrease_speed and increase_speed are copied into movespeed, which
	/// sets the chase step.
	/// </summary>
	public float maxdistance_x, maxdistance_x2, maxdistance_x3,  maxdistance_x4, maxdistance_xsound, maxdistance_xsound2,
		x_towdist, y_towdist, up_margin,down_margin, movespeed,
		decrease_speed,increase_speed,movespeed_back, movespeed_back2, movespeed_back3, 
		speed_transition1, speed_transition2, limit_timer1, limit_timer2, limit_timer3, limit_timer4, limit_timer5, limit_timer6, limit_timer7, timer_transdown, timer_transup, timer_godown, timer_goup, timer_back,timer_back2, timer_gethit, timer_die;
    /// <summary>
    /// Counters for phases whose limits are fixed in Update: healing waits 120 frames, the
    /// explosion lasts 45, a number shows for 30, the fear stay lasts 460 and the cloth stay lasts
    /// 50.
    /// </summary>
    public float timer_getattacked, timeraddhealth, timerexplotion, timernumber, timer_fear, timer_clothstay;
    /// <summary>
    /// z_position1 is used when the target is level with or below the enemy, and z_position2 when
    /// it is above. trans_attack and get_attacked trigger their blocks once they reach 2.
    /// </summary>
    public int z_position1, z_position2, trans_attack,trans_attack2, get_attacked;
    /// <summary>
    /// Phase flags. The fear, cloth-stay and death blocks clear most of these every frame they run,
    /// which cancels any movement phase in progress.
    /// </summary>
    public bool chase_outrange1,chase_outrange2, back, transdown, transup, godown, goup,get_hit, add_health, expl, get_number, green_number10, green_number20 , green_number40,
        yellow_number10, yellow_number20, yellow_number40, red_number10, red_number20, red_number40, back_fear, back_fearstay,get_cloth, back_clothstay;

    /// <summary>
    /// One-shot guards so a clip plays once per trigger instead of restarting every frame. add_die
    /// makes sure the navigator's death count goes up only once.
    /// </summary>
    public bool soundplayed, soundplayed2, soundplayed3, soundplayed4, add_die;

    public AudioSource brake_sound, laugh_sound, die_sound, addhealth_sound, bike_sound;

    /// <summary>
    /// Position snapshots taken at the start of each Update. Every lane comparison in the frame
    /// uses them, so moves made earlier in the same frame don't flip which lane branch runs.
    /// </summary>
    private Vector3 enemy_object, yao_object;
	private enemy_event enemy_spritescript;
	private Animator enemy_animator;
	private SpriteRenderer enemy_sprite;
	private bike_yao yao_script;
	private all_navigator navigator_script;
	private stage_sound backsound;


    // Use this for initialization
    void Start () {
        // Three lookups go to the same tagged sprite object. If any tag is missing, FindWithTag
        // returns null and the chained GetComponent call throws here in Start.
        enemy_spritescript = GameObject.FindWithTag("enemy_sprite").GetComponent<enemy_event>();
        enemy_animator = GameObject.FindWithTag("enemy_sprite").GetComponent<Animator>();
        enemy_sprite = GameObject.FindWithTag("enemy_sprite").GetComponent<SpriteRenderer>();
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
        // Overwrites any target assigned in the Inspector with the tagged object's transform.
        target = GameObject.FindWithTag("yaoming").transform;
        navigator_script = GameObject.FindWithTag("all_navigator").GetComponent<all_navigator>();
		backsound = GameObject.FindWithTag ("sound").GetComponent<stage_sound> ();
    }
    // Update is called once per frame
    void Update () {
		// Lowers the background music while any of the four effect clips is playing and restores
		// it otherwise. The volume is reassigned every frame, so both values are re-applied
		// continuously.
		if (laugh_sound.isPlaying || brake_sound.isPlaying || addhealth_sound.isPlaying || die_sound.isPlaying) {
			backsound.sound.volume = 0.2f;

		} else {
			backsound.sound.volume = 0.7f;
		}
        // Vector3 is a value type, so these snapshots don't follow later changes to either
        // transform in this frame.
        enemy_object = new Vector3(transform.position.x, transform.position.y, transform.position.z);
         yao_object = new Vector3(target.position.x, target.position.y, target.position.z);
        // Upper-lane chase. The enemy heads for a point x_towdist behind the target and y_towdist
        // above it, stepping at most movespeed*deltaTime. Example: target at (10, 2), x_towdist
        // 1.5, y_towdist 1 gives an aim point of (8.5, 3).
        if (chase_outrange1)
        {
            transform.position = Vector2.MoveTowards(transform.position, new Vector2(target.position.x - x_towdist, yao_object.y + y_towdist), movespeed * Time.deltaTime);
            // Assigning the Vector2 from MoveTowards to position sets z to 0, so z is put back to
            // the lane depth right after.
            transform.position = new Vector3(transform.position.x, transform.position.y, z_position1);

        }
        // Lower-lane mirror of the chase above: the aim point is y_towdist below the target and
        // the depth is z_position2.
        if (chase_outrange2)
        {

            transform.position = Vector2.MoveTowards(transform.position, new Vector2(target.position.x - x_towdist, yao_object.y - y_towdist), movespeed * Time.deltaTime);
            transform.position = new Vector3(transform.position.x, transform.position.y, z_position2);
        }



        //chase start
        if (Mathf.Abs ((target.position - transform.position).x) >= maxdistance_x) {
            if (yao_object.y <= enemy_object.y) {
                chase_outrange1 = true;
                chase_outrange2 = false;
            }
            if (yao_object.y > enemy_object.y) {
                chase_outrange1 = false;
                chase_outrange2 = true;
            }
        }
        //sound
        if (Mathf.Abs ((target.position - transform.position).x) >= maxdistance_xsound && soundplayed2 == false) {
			laugh_sound.Play ();
            soundplayed2 = true;
		} 
        if (Mathf.Abs ((target.position - transform.position).x) < maxdistance_xsound)
        {
            soundplayed2 = false;
        }
        // soundplayed4 guards the heal sound. It is re-armed only while the enemy is within
        // maxdistance_xsound2 of the target, so a heal that starts far away can stay silent if the
        // flag is still set from an earlier heal.
        if (Mathf.Abs((target.position - transform.position).x) < maxdistance_xsound2)
        {
            soundplayed4 = false;
        }
        //target chase a y
        if (Mathf.Abs ((target.position - transform.position).x) < maxdistance_x) {
			
            if (yao_object.y <= enemy_object.y && enemy_health>0) {
				if (Input.GetKey (KeyCode.W) || Input.GetKeyDown (KeyCode.W) || yao_script.up) {
					// If the target steers up into the enemy's band, the enemy jumps to y_towdist
					// above it. Example: target y 1.0, enemy y 1.8, y_towdist 1 gives a gap of
					// 0.8, so the enemy moves to y 2.0.
					if (Mathf.Abs ((target.position - transform.position).y) < y_towdist )
				    {
					    movespeed = increase_speed;
                        transform.position = new Vector3(transform.position.x, target.position.y+y_towdist, z_position1);
                    }
				}
				if (Input.GetKey (KeyCode.S) || yao_script.down) {
					movespeed = decrease_speed;
				}
			}
			if (yao_object.y > enemy_object.y && enemy_health>0) {
				if (Input.GetKey (KeyCode.W) || yao_script.up) {
					movespeed = decrease_speed;
				}
				if (Input.GetKey (KeyCode.S) || Input.GetKeyDown (KeyCode.S) || yao_script.down) {
					// Mirror for the lower lane: the enemy jumps to y_towdist below the target
					// when the gap is smaller than y_towdist.
					if (Mathf.Abs ((target.position - transform.position).y) < y_towdist)
					{
						movespeed = increase_speed;
                        transform.position = new Vector3(transform.position.x, target.position.y-y_towdist, z_position2);
                    }
				}
			}
		}
            //target trans
            //trans down
            if (transdown)
            {
				// soundplayed is shared by transdown, transup and the trans_attack back-off, so
				// only one brake sound plays per phase. It is reset when a lane-change phase
				// finishes.
				if (soundplayed == false) {
					brake_sound.Play ();
					soundplayed = true;
				}
                // Phase one of moving down a lane: drift left at speed_transition1 for
                // limit_timer1 frames, then hand over to godown. The trigger further down sets
                // transdown again every frame its condition holds.
                timer_transdown++;
                movespeed = decrease_speed;
                transform.Translate(Vector3.left * speed_transition1 * Time.deltaTime);
                if (timer_transdown >= limit_timer1)
				{
					soundplayed = false;
                    transdown = false;
                    godown = true;
					timer_transdown = 0;
                }
                
            }
            //trans down end
            //go down
            if (godown)
            {
                // Phase two: move down at speed_transition2 for limit_timer2 frames. movespeed
                // stays at decrease_speed for the whole phase.
                timer_godown++;
                movespeed = decrease_speed;

                transform.Translate(Vector3.down * speed_transition2 * Time.deltaTime);
                if (timer_godown >= limit_timer2)
                {
                    godown = false;
					timer_godown = 0;
                }
               
            }
            //go down end
            //trans up
            if (transup)
            {
				// Upper-lane counterpart of transdown. It also waits limit_timer1 frames, then
				// starts goup.
				if (soundplayed == false) {
					brake_sound.Play ();
					soundplayed = true;;
				}
                timer_transup++;
                movespeed = decrease_speed;

                transform.Translate(Vector3.left * speed_transition1 * Time.deltaTime);
                if (timer_transup >= limit_timer1)
				{
					soundplayed = false;
                    transup = false;
                    goup = true;
					timer_transup = 0;
				}
            }
            //trans up end
            //go up
            if (goup)
            {
                // Moves up at speed_transition2 for limit_timer2 frames, mirroring godown.
                timer_goup++;
                movespeed = decrease_speed;

                transform.Translate(Vector3.up * speed_transition2 * Time.deltaTime);
                if (timer_goup >= limit_timer2)
                {
                    goup = false;
					timer_goup = 0;
                }
            }
            //go up end
        //target trans end
        // trans transdown
        if (Mathf.Abs ((target.position - transform.position).x) < maxdistance_x) {
			if (yao_object.y <= enemy_object.y) {
				if (target.position.y > up_margin) {
					transdown = true;
				}
			}
			if (yao_object.y > enemy_object.y) {
				if (target.position.y < down_margin) {
					transup = true;
				}
			}
		}
        // trans_attack2 counts qualifying frames. On the first one it is 1, so the lower branch
        // picks a lane change from the margins and zeroes trans_attack, which ends the block. The
        // next time trans_attack reaches 2, trans_attack2 becomes 2. The enemy then brakes and
        // backs off left for limit_timer6 frames while trans_attack stays at 2. When the counters
        // reset, the lower branch runs in that same frame.
        if (trans_attack >= 2)
        {
            trans_attack2++;
            if (yao_object.y <= enemy_object.y)
            {
                if(trans_attack2>= 2)
                {
					if (soundplayed == false) {
						brake_sound.Play ();
						soundplayed = true;
					}

                transdown = false;
                // Backing off cancels any pending transdown each frame, so the lane change can't
                // run while the enemy retreats.
                timer_back2++;
                transform.Translate(Vector3.left * movespeed_back2 * Time.deltaTime);
                    if (timer_back2 >= limit_timer6)
                    {
                        timer_back2 = 0;
                        trans_attack2 = 0;
                    }
                }
                if (trans_attack2 < 2)
                {
                    if (target.position.y > down_margin)
                    {
                        transdown = true;
                    }
                    else
                    {
                        transdown = false;

                    }
                    trans_attack = 0;
                }
            }
            if (yao_object.y > enemy_object.y)
            {
                if (trans_attack2 >= 2)
                {
					if (soundplayed == false) {
						brake_sound.Play ();
						soundplayed = true;
					}

                    // Same back-off for the upper side; it cancels transup instead.
                    transup = false;
                    timer_back2++;
                    transform.Translate(Vector3.left * movespeed_back2 * Time.deltaTime);
                    if (timer_back2 >= limit_timer6)
                    {
                        timer_back2 = 0;
                        trans_attack2 = 0;
                    }
                }
                // Upper-side check after one round: transup is set when the target is below
                // up_margin and cleared otherwise, and trans_attack goes back to 0.
                if (trans_attack2 < 2) {
                    if (target.position.y < up_margin)
                    {
                        transup = true;
                    }
                    else
                    {
                        transup = false;

                    }

                    trans_attack = 0;
                }
            }
        }
        if (back)
            {
                // Plain retreat: moves left at movespeed_back for limit_timer3 frames. After a
                // get_attacked retreat this speed is reset to 0 and after healing to 6.
                timer_back++;
                transform.Translate(Vector3.left * movespeed_back * Time.deltaTime);
                if (timer_back >= limit_timer3)
                {
                    back = false;
					timer_back = 0;
                }
            }
        if (get_hit)
        {
            // The hit animation wins over the strike animation: strike is cleared first, then
            // get-hit is held for limit_timer4 frames.
            enemy_animator.SetBool("enemy_strike_b", false);

            enemy_animator.SetBool("enemy_get_hit", true);
            timer_gethit++;
            if (timer_gethit >= limit_timer4)
            {
                enemy_animator.SetBool("enemy_get_hit", false);
                get_hit = false;
                timer_gethit = 0;
            }
        }
        else
        {
            enemy_animator.SetBool("enemy_get_hit", false);
        }
        // Strike animation plays only when the enemy is within x_towdist horizontally and within
        // 0.3 vertically on its own side of the target. Example: target y 1.0, enemy y 1.2 gives
        // 1.2 <= 1.3, so it strikes.
        if (Mathf.Abs ((target.position - transform.position).x) <= x_towdist) {
			if (yao_object.y <= enemy_object.y) {
				if (enemy_object.y <= yao_object.y + 0.3f) {
					enemy_animator.SetBool ("enemy_strike_b", true);

				} else {
					enemy_animator.SetBool ("enemy_strike_b", false);
				}
			}
			if (yao_object.y > enemy_object.y) {
				if (enemy_object.y > yao_object.y - 0.3f) {
					enemy_animator.SetBool ("enemy_strike_b", true);
				} else {
					enemy_animator.SetBool ("enemy_strike_b", false);

				}
			}
		} else {
			enemy_animator.SetBool ("enemy_strike_b", false);
		}
        //get attack enemy
        if (get_attacked >= 2 && enemy_health >= 0)
        {
            // Knock-back. movespeed_back is zeroed and the enemy slides left at movespeed_back3
            // until the gap exceeds maxdistance_x2. Then all speeds drop to 0 and healing starts,
            // so the enemy stands still until the heal completes.
            movespeed_back = 0;
            transform.Translate(Vector3.left * movespeed_back3 * Time.deltaTime);
            if (Mathf.Abs ((target.position - transform.position).x) > maxdistance_x2) {
                movespeed = 0;
                movespeed_back3 = 0;
                timer_getattacked = 0;
                get_attacked = 0;
                add_health = true;
            }
        }
        if (add_health && enemy_health > 0)
        {
			// The heal sound plays once per heal, subject to soundplayed4 being re-armed by
			// distance earlier in Update.
			if (soundplayed4 == false) {
				addhealth_sound.Play ();
				soundplayed4 = true;
			
			}
			addhealth_particle.SetActive (true);
            timeraddhealth++;
            // After 120 frames the enemy gains 20 health. movespeed_back and movespeed_back3 are
            // set to fixed values of 6 and 7, replacing whatever the Inspector had. Example:
            // health 90 becomes 110, then the clamp below makes it 100.
            if (timeraddhealth >= 120)
            {
                enemy_health = enemy_health + 20;
                movespeed = decrease_speed;
                movespeed_back = 6;
                movespeed_back3 = 7;
                timeraddhealth = 0;
                add_health = false;
				addhealth_particle.SetActive (false);
            }
        }
        if (enemy_health >= 100)
        {
            enemy_health = 100;
        }


        // Fear retreat, which needs the target's yao_health above 0. It resets all three animator
        // bools, hides every number and the explosion, and clears the movement, hit and number
        // flags. It then flees left at movespeed_fear until the gap exceeds maxdistance_x3 and
        // switches to the stay phase.
        if (back_fear && enemy_health >= 0 && yao_script.yao_health > 0)
        {
            enemy_animator.SetBool("enemy_strike_b", false);
            enemy_animator.SetBool("enemy_get_hit", false);
            enemy_animator.SetBool("enemy_die", false);
            green_ten.SetActive(false);
            green_twenty.SetActive(false);
            green_forty.SetActive(false);
            yellow_ten.SetActive(false);
            yellow_twenty.SetActive(false);
            yellow_forty.SetActive(false);
            red_ten.SetActive(false);
            red_twenty.SetActive(false);
            red_forty.SetActive(false);
            explotion.SetActive(false);

            chase_outrange1 = false;
            chase_outrange2 = false;
            back = false;
            transdown = false;
            transup = false;
            godown = false;
            goup = false;
            get_hit = false;
            expl = false;
            get_number = false;
            green_number10 = false;
            green_number20 = false;
            green_number40 = false;
            yellow_number10 = false;
            yellow_number20 = false;
            yellow_number40 = false;
            red_number10 = false;
            red_number20 = false;
            red_number40 = false;
            // Keeps the sprite at its lane's depth while fleeing, using this frame's snapshots.
            if (yao_object.y <= enemy_object.y)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, z_position1);
            }
            if (yao_object.y > enemy_object.y)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, z_position2);
            }
            transform.Translate(Vector3.left * movespeed_fear * Time.deltaTime);
            if (Mathf.Abs((target.position - transform.position).x) > maxdistance_x3)
            {
                back_fear = false;
                back_fearstay = true;
            }

        }
        // Stay phase after the fear retreat. It runs after the chase and lane-change triggers, so
        // clearing their flags here every frame stops them acting on the next frame. The enemy
        // holds still for 460 frames.
        if (back_fearstay)
        {
            enemy_animator.SetBool("enemy_strike_b", false);
            enemy_animator.SetBool("enemy_get_hit", false);
            enemy_animator.SetBool("enemy_die", false);
            green_ten.SetActive(false);
            green_twenty.SetActive(false);
            green_forty.SetActive(false);
            yellow_ten.SetActive(false);
            yellow_twenty.SetActive(false);
            yellow_forty.SetActive(false);
            red_ten.SetActive(false);
            red_twenty.SetActive(false);
            red_forty.SetActive(false);
            explotion.SetActive(false);

            chase_outrange1 = false;
            chase_outrange2 = false;
            back = false;
            transdown = false;
            transup = false;
            godown = false;
            goup = false;
            get_hit = false;
            expl = false;
            get_number = false;
            green_number10 = false;
            green_number20 = false;
            green_number40 = false;
            yellow_number10 = false;
            yellow_number20 = false;
            yellow_number40 = false;
            red_number10 = false;
            red_number20 = false;
            red_number40 = false;
            if (yao_object.y <= enemy_object.y)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, z_position1);
            }
            if (yao_object.y > enemy_object.y)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, z_position2);
            }
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            timer_fear++;
            // On ending, only the heal particle and this phase are reset. On the next frame the
            // distance checks near the top of Update set the chase flags again.
            if (timer_fear >= 460)
            {
				addhealth_particle.SetActive (false);
                back_fearstay = false;
                timer_fear = 0;
            }

        }




        // Same reset and retreat as the fear phase, triggered by get_cloth. It stops at
        // maxdistance_x4 and then moves to its own stay phase.
        if (get_cloth && enemy_health >= 0 && yao_script.yao_health > 0)
        {
            enemy_animator.SetBool("enemy_strike_b", false);
            enemy_animator.SetBool("enemy_get_hit", false);
            enemy_animator.SetBool("enemy_die", false);
            green_ten.SetActive(false);
            green_twenty.SetActive(false);
            green_forty.SetActive(false);
            yellow_ten.SetActive(false);
            yellow_twenty.SetActive(false);
            yellow_forty.SetActive(false);
            red_ten.SetActive(false);
            red_twenty.SetActive(false);
            red_forty.SetActive(false);
            explotion.SetActive(false);


            chase_outrange1 = false;
            chase_outrange2 = false;
            back = false;
            transdown = false;
            transup = false;
            godown = false;
            goup = false;
            get_hit = false;
            expl = false;
            get_number = false;
            green_number10 = false;
            green_number20 = false;
            green_number40 = false;
            yellow_number10 = false;
            yellow_number20 = false;
            yellow_number40 = false;
            red_number10 = false;
            red_number20 = false;
            red_number40 = false;
            if (yao_object.y <= enemy_object.y)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, z_position1);
            }
            if (yao_object.y > enemy_object.y)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, z_position2);
            }
            transform.Translate(Vector3.left * movespeed_fear * Time.deltaTime);
            if (Mathf.Abs((target.position - transform.position).x) > maxdistance_x4)
            {
                get_cloth = false;
                back_clothstay = true;
            }

        }
        // Stay phase for the cloth retreat. Flags are cleared the same way as in the fear stay,
        // but it lasts only 50 frames.
        if (back_clothstay)
        {
            enemy_animator.SetBool("enemy_strike_b", false);
            enemy_animator.SetBool("enemy_get_hit", false);
            enemy_animator.SetBool("enemy_die", false);
            green_ten.SetActive(false);
            green_twenty.SetActive(false);
            green_forty.SetActive(false);
            yellow_ten.SetActive(false);
            yellow_twenty.SetActive(false);
            yellow_forty.SetActive(false);
            red_ten.SetActive(false);
            red_twenty.SetActive(false);
            red_forty.SetActive(false);
            explotion.SetActive(false);


            chase_outrange1 = false;
            chase_outrange2 = false;
            back = false;
            transdown = false;
            transup = false;
            godown = false;
            goup = false;
            get_hit = false;
            expl = false;
            get_number = false;
            green_number10 = false;
            green_number20 = false;
            green_number40 = false;
            yellow_number10 = false;
            yellow_number20 = false;
            yellow_number40 = false;
            red_number10 = false;
            red_number20 = false;
            red_number40 = false;
            if (yao_object.y <= enemy_object.y)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, z_position1);
            }
            if (yao_object.y > enemy_object.y)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, z_position2);
            }
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            timer_clothstay++;
            if (timer_clothstay >= 50)
            {
				addhealth_particle.SetActive (false);
                back_clothstay = false;
                timer_clothstay = 0;
            }

        }
        // Death. The navigator's enemy_die count goes up once, and the bike and laugh clips stop.
        // Health is pinned to 0, movement flags are cleared and the aim markers are hidden. The
        // die animation then runs for limit_timer5 frames.
        if (enemy_health <= 0)
        {
			//enemy die sign
			if (add_die == false) {
				navigator_script.enemy_die = navigator_script.enemy_die + 1;
				add_die = true;
			}
			bike_sound.Stop();
			laugh_sound.Stop ();
            if (yao_object.y <= enemy_object.y)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, z_position1);
            }
            if (yao_object.y > enemy_object.y)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, z_position2);
            }
			addhealth_particle.SetActive (true);
            enemy_health = 0;
            chase_outrange1 = false;
            chase_outrange2 = false;
            back = false;
            transdown = false;
            transup = false;
            godown = false;
            goup = false;
            get_hit = false;
            green_aim1.SetActive(false);
            green_aim2.SetActive(false);
            red_aim1.SetActive(false);
            red_aim2.SetActive(false);
			if (soundplayed3 == false) {
				die_sound.Play ();
				soundplayed3 = true;
			}
            enemy_animator.SetBool("enemy_die", true);
            enemy_animator.SetBool("enemy_get_hit", false);
            timer_die++;
            // When the death timer ends, the collider, this component and the sprite renderer are
            // disabled. Disabling the component stops Update from the next frame, but the rest of
            // this call still runs, so the health-bar block below hides every bar in this same
            // frame.
            if (timer_die >= limit_timer5)
            {
				addhealth_particle.SetActive (false);
                GetComponent<BoxCollider2D>().enabled = false;
                GetComponent<enemy_ai>().enabled = false;
                enemy_sprite.enabled = false;
            }

        }
		//enemy explotion
		if (expl){
			// Shows the explosion for 45 frames and then clears expl.
			explotion.SetActive(true);
			timerexplotion++;
			if (timerexplotion >= 45)
			{
				timerexplotion = 0;
				explotion.SetActive(false);
				expl = false;
			}
		}
        //enemy_number

        //green number

        if (get_number && enemy_spritescript.hit_value == 10 && enemy_health > 60 && enemy_health <=100)
        {
            green_number10 = true;
        }
        else
        {
            green_number10 = false;
            green_ten.SetActive(false);
        }
        if (get_number && enemy_spritescript.hit_value == 20 && enemy_health > 60 && enemy_health <= 100)
        {
            green_number20 = true;
        }
        else
        {
            green_number20 = false;
            green_twenty.SetActive(false);
        }
        if (get_number && enemy_spritescript.hit_value == 40 && enemy_health > 60 && enemy_health <= 100)
        {
            green_number40 = true;
        }
        else
        {
            green_number40 = false;
            green_forty.SetActive(false);
        }
        
        // A green number stays visible for 30 frames. It then clears get_number, which hides all
        // numbers until get_number is set again. All nine displays share timernumber.
        if (green_number10)
        {
            green_ten.SetActive(true);
            timernumber++;
            if (timernumber >= 30)
            {
                green_ten.SetActive(false);
                timernumber = 0;
                get_number = false;
                green_number10 = false;
            }
        }
        if (green_number20)
        {
            green_twenty.SetActive(true);
            timernumber++;
            if (timernumber >= 30)
            {
                green_twenty.SetActive(false);
                timernumber = 0;
                get_number = false;
                green_number20 = false;
            }
        }
        if (green_number40)
        {
            green_forty.SetActive(true);
            timernumber++;
            if (timernumber >= 30)
            {
                green_forty.SetActive(false);
                timernumber = 0;
                get_number = false;
                green_number40 = false;
            }
        }
        // yellow
        if (get_number && enemy_spritescript.hit_value == 10 && enemy_health > 20 && enemy_health <= 60)
        {
            yellow_number10 = true;
        }
        else
        {
            yellow_number10 = false;
                yellow_ten.SetActive(false);
        }
        if (get_number && enemy_spritescript.hit_value == 20 && enemy_health > 20 && enemy_health <= 60)
        {
            yellow_number20 = true;
        }
        else
        {
            yellow_number20 = false;
            yellow_twenty.SetActive(false);
        }
        if (get_number && enemy_spritescript.hit_value == 40 && enemy_health > 20 && enemy_health <= 60)
        {
            yellow_number40 = true;
        }
        else
        {
            yellow_number40 = false;
            yellow_forty.SetActive(false);
        }
        // Same 30-frame display and get_number reset as the green numbers.
        if (yellow_number10)
        {
            yellow_ten.SetActive(true);
            timernumber++;
            if (timernumber >= 30)
            {
                yellow_ten.SetActive(false);
                timernumber = 0;
                get_number = false;
                yellow_number10 = false;
            }
        }
        if (yellow_number20)
        {
            yellow_twenty.SetActive(true);
            timernumber++;
            if (timernumber >= 30)
            {
                yellow_twenty.SetActive(false);
                timernumber = 0;
                get_number = false;
                yellow_number20 = false;
            }
        }
        if (yellow_number40)
        {
            yellow_forty.SetActive(true);
            timernumber++;
            if (timernumber >= 30)
            {
                yellow_forty.SetActive(false);
                timernumber = 0;
                get_number = false;
                yellow_number40 = false;
            }
        }
        //red
        if (get_number && enemy_spritescript.hit_value == 10 && enemy_health >= 0 && enemy_health <= 20)
        {
            red_number10 = true;
        }
        else
        {
            red_number10 = false;
            red_ten.SetActive(false);
        }
        if (get_number && enemy_spritescript.hit_value == 20 && enemy_health >= 0 && enemy_health <= 20)
        {
            red_number20 = true;
        }
        else
        {
            red_number20 = false;
            red_twenty.SetActive(false);
        }
        if (get_number && enemy_spritescript.hit_value == 40 && enemy_health >= 0 && enemy_health <= 20)
        {
            red_number40 = true;
        }
        else
        {
            red_number40 = false;
            red_forty.SetActive(false);
        }
        // Same 30-frame display and get_number reset as the green numbers.
        if (red_number10)
        {
            red_ten.SetActive(true);
            timernumber++;
            if (timernumber >= 30)
            {
                red_ten.SetActive(false);
                timernumber = 0;
                get_number = false;
                red_number10 = false;
            }
        }
        if (red_number20)
        {
            red_twenty.SetActive(true);
            timernumber++;
            if (timernumber >= 30)
            {
                red_twenty.SetActive(false);
                timernumber = 0;
                get_number = false;
                red_number20 = false;
            }
        }
        if (red_number40)
        {
            red_forty.SetActive(true);
            timernumber++;
            if (timernumber >= 30)
            {
                red_forty.SetActive(false);
                timernumber = 0;
                get_number = false;
                red_number40 = false;
            }
        }
        //health bar
        if (enemy_health == 100)
        {
            health100.SetActive(true);
            health90.SetActive(false);
            health80.SetActive(false);
            health70.SetActive(false);
            health60.SetActive(false);
            health50.SetActive(false);
            health40.SetActive(false);
            health30.SetActive(false);
            health20.SetActive(false);
            health10.SetActive(false);
            health0.SetActive(false);

        }
        if (enemy_health == 90)
        {
            health100.SetActive(false);
            health90.SetActive(true);
            health80.SetActive(false);
            health70.SetActive(false);
            health60.SetActive(false);
            health50.SetActive(false);
            health40.SetActive(false);
            health30.SetActive(false);
            health20.SetActive(false);
            health10.SetActive(false);
            health0.SetActive(false);
        }
        if (enemy_health == 80)
        {
            health100.SetActive(false);
            health90.SetActive(false);
            health80.SetActive(true);
            health70.SetActive(false);
            health60.SetActive(false);
            health50.SetActive(false);
            health40.SetActive(false);
            health30.SetActive(false);
            health20.SetActive(false);
            health10.SetActive(false);
            health0.SetActive(false);
        }
        if (enemy_health == 70)
        {
            health100.SetActive(false);
            health90.SetActive(false);
            health80.SetActive(false);
            health70.SetActive(true);
            health60.SetActive(false);
            health50.SetActive(false);
            health40.SetActive(false);
            health30.SetActive(false);
            health20.SetActive(false);
            health10.SetActive(false);
            health0.SetActive(false);
        }
        if (enemy_health == 60)
        {
            health100.SetActive(false);
            health90.SetActive(false);
            health80.SetActive(false);
            health70.SetActive(false);
            health60.SetActive(true);
            health50.SetActive(false);
            health40.SetActive(false);
            health30.SetActive(false);
            health20.SetActive(false);
            health10.SetActive(false);
            health0.SetActive(false);
        }
        if (enemy_health == 50)
        {
            health100.SetActive(false);
            health90.SetActive(false);
            health80.SetActive(false);
            health70.SetActive(false);
            health60.SetActive(false);
            health50.SetActive(true);
            health40.SetActive(false);
            health30.SetActive(false);
            health20.SetActive(false);
            health10.SetActive(false);
            health0.SetActive(false);
        }
        if (enemy_health == 40)
        {
            health100.SetActive(false);
            health90.SetActive(false);
            health80.SetActive(false);
            health70.SetActive(false);
            health60.SetActive(false);
            health50.SetActive(false);
            health40.SetActive(true);
            health30.SetActive(false);
            health20.SetActive(false);
            health10.SetActive(false);
            health0.SetActive(false);
        }
        if (enemy_health == 30)
        {
            health100.SetActive(false);
            health90.SetActive(false);
            health80.SetActive(false);
            health70.SetActive(false);
            health60.SetActive(false);
            health50.SetActive(false);
            health40.SetActive(false);
            health30.SetActive(true);
            health20.SetActive(false);
            health10.SetActive(false);
            health0.SetActive(false);
        }
        if (enemy_health == 20)
        {
            health100.SetActive(false);
            health90.SetActive(false);
            health80.SetActive(false);
            health70.SetActive(false);
            health60.SetActive(false);
            health50.SetActive(false);
            health40.SetActive(false);
            health30.SetActive(false);
            health20.SetActive(true);
            health10.SetActive(false);
            health0.SetActive(false);
        }
        if (enemy_health == 10)
        {
            health100.SetActive(false);
            health90.SetActive(false);
            health80.SetActive(false);
            health70.SetActive(false);
            health60.SetActive(false);
            health50.SetActive(false);
            health40.SetActive(false);
            health30.SetActive(false);
            health20.SetActive(false);
            health10.SetActive(true);
            health0.SetActive(false);
        }
        // At 0 health, health0 stays visible while the death timer runs. Once timer_die reaches
        // limit_timer5, the next block hides every bar.
        if (enemy_health <= 0 && timer_die<limit_timer5)
        {
            health100.SetActive(false);
            health90.SetActive(false);
            health80.SetActive(false);
            health70.SetActive(false);
            health60.SetActive(false);
            health50.SetActive(false);
            health40.SetActive(false);
            health30.SetActive(false);
            health20.SetActive(false);
            health10.SetActive(false);
            health0.SetActive(true);
        }
        if (enemy_health <= 0 && timer_die >= limit_timer5)
        {
            health100.SetActive(false);
            health90.SetActive(false);
            health80.SetActive(false);
            health70.SetActive(false);
            health60.SetActive(false);
            health50.SetActive(false);
            health40.SetActive(false);
            health30.SetActive(false);
            health20.SetActive(false);
            health10.SetActive(false);
            health0.SetActive(false);
        }
    }
}
