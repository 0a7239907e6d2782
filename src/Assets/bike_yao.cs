/*
 * Drives the player bike each frame from its own flags and the W and S keys. Flags this class
 * never sets to true, such as grab, get_item, get_attack, attack, through_hole, first_aid,
 * shieldon and policeon, are turned into animator bools, sounds and per-frame countdowns that
 * clear them again. It reads enemy_die and enemy_max_die from all_navigator and stops movement and
 * most reactions once all enemies are down. all_navigator in turn reads health, shield and police,
 * and can force health to zero.
 */
using UnityEngine;

public class bike_yao : MonoBehaviour
{
    public GameObject red_screen;
    public GameObject cautionhole; 
    public GameObject shield;
    public GameObject particle_firstaid;
    public GameObject flag_1;
    public GameObject flag_2;
    public float updownspeed;
    public float rightleftspeed;
    public float max_down;
    public float max_up;
    public float limit_timer1;
    public float limit_timer2;
    public float limit_timer3;
    public float timer_getattack;
    public float timer_notif;
    public float timer_provocate;
    public float timer_firstaid;
    public float timer_shield;
    public float timer_police;
    /// <summary>
    /// Health is capped at max_health at the end of each Update, and yao_blood shows hearts for the
    /// exact values 30, 20 and 10.
    /// </summary>
    public int yao_health;
    public int max_health;
    public bool get_attack;
    public bool get_item;
    public bool attack;
    public bool yao_free;
    public bool through_hole;
    public bool notif;
    public bool first_aid;
    public bool shieldon;
    public bool policeon;
    public bool provocate;
    public bool finish;
    public bool up;
    public bool down;
    public bool grab;
    public bool thr;
    public bool get_coll;
    public bool get_coll2;
    public bool soundplayed;
    public bool soundplayed2;
    public bool soundplayed3;
    public bool soundplayed4;
    public bool anim_gethitstop;
    public AudioSource bike_sound;
    public AudioSource pickup_sound;
    public AudioSource die_sound;
    public AudioSource hole_sound;

    enemy_ai enemy_script;
    enemy_ai2 enemy_script2;
    enemy_ai3 enemy_script3;
    Animator yao_animator;
    all_navigator navigator_script;
    stage_sound backsound;
    blinking_loading loadbg;
    score_sistem prevstage;
    // Start is called before the first frame update
    void Start()
    {
        yao_animator = GameObject.FindWithTag("yao_sprite").GetComponent<Animator>();
        enemy_script = GameObject.FindWithTag("enemy").GetComponent<enemy_ai>();
        enemy_script2 = GameObject.FindWithTag("enemy2").GetComponent<enemy_ai2>();
        enemy_script3 = GameObject.FindWithTag("enemy3").GetComponent<enemy_ai3>();
        navigator_script = GameObject.FindWithTag("all_navigator").GetComponent<all_navigator>();
        backsound = GameObject.FindWithTag("sound").GetComponent<stage_sound>();
        loadbg = GameObject.FindWithTag("loading_canvas").GetComponent<blinking_loading>();
        prevstage = GameObject.FindWithTag("score_sistem").GetComponent<score_sistem>();

        // This runs after every tagged lookup succeeds, so the loading flag clears only once the
        // scene's references are in place.
        loadbg.loading_screen = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Music drops to 0.2 volume while a pickup, death or hole sound plays and returns to 0.7
        // otherwise.
        if (pickup_sound.isPlaying || die_sound.isPlaying || hole_sound.isPlaying)
        {
            backsound.sound.volume = 0.2f;
        }
        else
        {
            backsound.sound.volume = 0.7f;
        }

        // The up and down flags, which coll1_yao clears at boundary triggers, move the bike just
        // as W and S do. Speed is per second through deltaTime, and death or a cleared stage sets
        // updownspeed to 0, which stops both.
        if (up || Input.GetKey(KeyCode.W))
        {
            transform.Translate(Vector3.up * updownspeed * Time.deltaTime, Space.World);
        }

        if (down || Input.GetKey(KeyCode.S))
        {
            transform.Translate(-Vector3.up * updownspeed * Time.deltaTime, Space.World);
        }

        yao_free = true;

        if(yao_free==true)
        {
            yao_animator.SetBool("yao_run", true);
        }
        else
        {
            yao_animator.SetBool("yao_run", false);
        }

        // A grab while not holding an item and not hit plays the pick-up animation. It also
        // cancels provocation, attack, the hit state and the get_hit flag of all three enemies.
        if (grab==true && get_item==false && get_attack==false && yao_health > 0 && navigator_script.enemy_die < navigator_script.enemy_max_die)
        {
            yao_animator.SetBool("yao_pick_up", true);
            yao_animator.SetBool("yao_pick_up2", false);
            yao_animator.SetBool("yao_get_hit", false);
            provocate = false;
            attack = false;
            enemy_script.get_hit = false;
            enemy_script2.get_hit = false;
            enemy_script3.get_hit = false;
            get_attack = false;
            yao_free = false;
        }
        else{ yao_animator.SetBool("yao_pick_up", false);  }

        //------------------------------# Difference #------------------------------------//
        if (grab==true && get_item==false && get_attack==true && yao_health>0 && navigator_script.enemy_die < navigator_script.enemy_max_die)
        {
            // A grab while hit plays the second pick-up animation until timer_getattack reaches
            // limit_timer3, then ends the hit. timer_getattack is shared with the item, plain-hit
            // and hole branches, and each active branch adds one per frame; here the plain-hit
            // branch below usually runs too, so it advances by 2.
            yao_animator.SetBool("yao_pick_up2", true);
            yao_free = false;
            timer_getattack++;

            if(timer_getattack>=limit_timer3)
            {
                yao_animator.SetBool("yao_pick_up2", false);
                yao_animator.SetBool("yao_get_hit", false);
                yao_free = true;
                get_attack = false;
                timer_getattack = 0;
            }
        }else{ yao_animator.SetBool("yao_pick_up2", false);  }

        if(get_item==true && get_attack==false && yao_health>0 && navigator_script.enemy_die < navigator_script.enemy_max_die)
        {
            // While holding an item, the pickup sound plays once, and soundplayed2 is re-armed
            // when an attack starts.
            if(soundplayed2==false)
            {
                pickup_sound.Play();
                soundplayed2 = true;
            }
            yao_animator.SetBool("yao_grab_run", true);
            yao_free = false;
        }
        else { yao_animator.SetBool("yao_grab_run",false);  }

        //------------------------------# Difference #------------------------------------//
        if (get_item==true && get_attack==true && yao_health>0 && navigator_script.enemy_die < navigator_script.enemy_max_die)
        {
            // A hit while holding an item lasts until timer_getattack reaches limit_timer2, then
            // the hit ends and the bike is freed.
            yao_animator.SetBool("yao_grab_run2", true);
            yao_free = false;
            timer_getattack++;

            if(timer_getattack>=limit_timer2)
            {
                yao_animator.SetBool("yao_grab_run2", false);
                yao_free = true;
                get_attack = false;
                timer_getattack = 0;
            }
        }else{ yao_animator.SetBool("yao_grab_run2", false);  }

        if(attack==true && yao_health > 0 && navigator_script.enemy_die < navigator_script.enemy_max_die)
        {
            soundplayed2 = false;
            yao_animator.SetBool("yao_throw", true);
            yao_free = false;
        }
        else { yao_animator.SetBool("yao_throw",false);  }

        if(enemy_script.get_hit==true || enemy_script2.get_hit==true || enemy_script3.get_hit==true)
        {
            // Any enemy's get_hit starts provocation, which lasts 100 frames below unless a grab
            // cancels it first.
            provocate = true;
            yao_free = false;
        }
        else { yao_animator.SetBool("yao_provocate", false); }

        if(provocate==true && yao_health > 0 && navigator_script.enemy_die < navigator_script.enemy_max_die)
        {
            yao_animator.SetBool("yao_provocate", true);
            timer_provocate++;

            if(timer_provocate>=100)
            {
                provocate = false;
                timer_provocate = 0;
                yao_animator.SetBool("yao_provocate", false);
            }
        }
        if (get_item==false && get_attack==true && yao_health>0 && navigator_script.enemy_die < navigator_script.enemy_max_die)
        {
            // A plain hit shows yao_get_hit until timer_getattack reaches limit_timer1.
            yao_animator.SetBool("yao_get_hit", true);
            anim_gethitstop = false;
            yao_free = false;
            timer_getattack++;

            if(timer_getattack>=limit_timer1)
            {
                yao_animator.SetBool("yao_get_hit", false);
                yao_free = true;
                get_attack = false;
                timer_getattack = 0;
            }
        }

        // yao_event.anim_stop sets anim_gethitstop to end the hit animation, and a new hit or hole
        // clears it again.
        if (anim_gethitstop==true)
        {
            yao_animator.SetBool("yao_get_hit", false);
        }
        
        if(yao_health <= 0)
        {
            // Death handling runs every frame at zero health, but soundplayed3 limits the die
            // sound and the failed_number increment on score_sistem to once.
            yao_animator.SetBool("yao_get_hit", false);
            //------------------------------# Sound Failed Stage Play (1 times only) #-------------------------------//
            if(soundplayed3 == false)
            {
                prevstage.failed_number++;
                die_sound.Play();
                soundplayed3 = true;
            }
            
            bike_sound.Stop();
            yao_animator.SetBool("yao_die", true);
            yao_free = false;
            yao_health = 0;
            updownspeed = 0;
            rightleftspeed = 0;
            particle_firstaid.SetActive(false);
            red_screen.SetActive(false);
            cautionhole.SetActive(false);
            notif = false;
        }
        else
        {
            yao_animator.SetBool("yao_die",false);
        }

        if(navigator_script.enemy_die >= navigator_script.enemy_max_die)
        {
            // A cleared stage stops movement and hides the hole and first-aid effects without
            // playing death.
            updownspeed = 0;
            rightleftspeed = 0;
            particle_firstaid.SetActive(false);
            red_screen.SetActive(false);
            cautionhole.SetActive(false);
            notif = false;
        }
        if(through_hole==true && navigator_script.enemy_die < navigator_script.enemy_max_die)
        {
            // Each hole plays its sound once and shows the red screen until timer_getattack
            // reaches 5. It also starts the 150-frame caution notice, and resetting soundplayed4
            // lets the next hole sound again.
            if(soundplayed4==false)
            {
                yao_animator.SetBool("yao_get_hit", true);
                anim_gethitstop = false;
                hole_sound.Play();
                soundplayed4 = true;
            }
            cautionhole.SetActive(true);
            red_screen.SetActive(true);
            timer_getattack++;
            notif = true;
            if(timer_getattack >= 5)
            {
                red_screen.SetActive(false);
                timer_getattack = 0;
                through_hole = false;
                soundplayed4 = false;
            }
        }
        if(notif==true)
        {
            timer_notif++;
            if(timer_notif >= 150)
            {
                cautionhole.SetActive(false);
                notif = false;
                timer_notif = 0;
            }
        }
        if(first_aid==true && navigator_script.enemy_die < navigator_script.enemy_max_die)
        {
            // First aid only shows its particle for 120 frames and cancels the hit animations;
            // health is not changed here.
            yao_animator.SetBool("yao_pick_up2", false);
            yao_animator.SetBool("yao_grab_run2", false);
            yao_animator.SetBool("yao_get_hit", false);
            particle_firstaid.SetActive(true);
            timer_firstaid++;
            if(timer_firstaid>=120)
            {
                particle_firstaid.SetActive(false);
                timer_firstaid = 0;
                first_aid = false;
            }
        }
        if(shieldon==true && yao_health>0)
        {
            // The shield lasts 400 frames, and all_navigator also drops it on time-up, game over
            // or stage finish.
            yao_animator.SetBool("yao_pick_up2", false);
            yao_animator.SetBool("yao_grab_run2", false);
            yao_animator.SetBool("yao_get_hit", false);
            shield.SetActive(true);
            timer_shield++;
            if(timer_shield>=400)
            {
                shield.SetActive(false);
                timer_shield = 0;
                shieldon = false;
            }
        }
        if(policeon==true && yao_health>0)
        {
            // Police lasts 600 frames, and during that time all_navigator pauses the countdown.
            yao_animator.SetBool("yao_pick_up2", false);
            yao_animator.SetBool("yao_grab_run2", false);
            yao_animator.SetBool("yao_get_hit", false);
            timer_police++;
            if(timer_police>=600)
            {
                timer_police = 0;
                policeon = false;
            }
        }

        //--------------------------# Finished #-------------------------------//

        if(finish==true)
        {
            // On finish, the flag objects swap and provocation is cancelled every frame.
            yao_animator.SetBool("yao_finish", true);
            provocate = false;
            flag_1.SetActive(false);
            flag_2.SetActive(true);
        }

        if(yao_health>=max_health)
        {
            yao_health = max_health;
        }
    }
}
