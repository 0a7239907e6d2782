/*
 * Thrown item with a small state machine. In item_move1 it scrolls left. When grabbed it moves to
 * item_move2 and is held shaking above the player. On the player's throw it moves to item_move3
 * and flies in an arc: first up and left, then down and left. If it falls 0.7 below the player it
 * counts as a miss (item_move4) and goes back to scrolling. If it reaches an enemy collider while
 * ready_hit is set, it scores hit_value, flags that enemy and destroys itself. The player's
 * get_item flag keeps a second item from being grabbed while one is held.
 */
using UnityEngine;

public class item_control : MonoBehaviour {
    public Transform target;
    public Transform target2;
    public Transform target2b;
    public Transform target2c;
    private float throwspeed = 5f;
    private float some_value = -1;
    private float timer_value = 0.2f;
    public float timer;
    /// <summary>
    /// Points added to score2 and passed to the hit enemy's sprite script when the throw connects.
    /// </summary>
    public int hit_value;

    private Vector3 item_object;
    private Vector3 yao_object;
    private Vector3 enemy_object;
    private Vector3 enemy_object2;
    private Vector3 enemy_object3;

    public bool item_move1 = true;
    public bool item_move2;
    public bool item_move3;
    public bool item_move4;
    private float rotate_speed = 0.5f;
    public float timer_rotate = 0;

    public bool throw1;
    public bool throw2;
    public bool ready_hit;
    public bool item_shake;
    public bool itemready_die;
    public bool soundplayed;
    public GameObject slap_sound;
    private finish_line finish_script;

    private bike_yao yao_script;
    private enemy_ai enemy_script;
    private enemy_ai2 enemy_script2;
    private enemy_ai3 enemy_script3;

    private enemy_event enemy_spritescript;
    private enemy_event2 enemy_spritescript2;
    private enemy_event3 enemy_spritescript3;

    private all_navigator navigator_script;
    private stage_speed define_speed;

    // Use this for initialization
    void Start () {
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();

        enemy_script = GameObject.FindWithTag("enemy").GetComponent<enemy_ai>();
        enemy_script2 = GameObject.FindWithTag("enemy2").GetComponent<enemy_ai2>();
        enemy_script3 = GameObject.FindWithTag("enemy3").GetComponent<enemy_ai3>();

        enemy_spritescript = GameObject.FindWithTag("enemy_sprite").GetComponent<enemy_event>();
        enemy_spritescript2 = GameObject.FindWithTag("enemy_sprite2").GetComponent<enemy_event2>();
        enemy_spritescript3 = GameObject.FindWithTag("enemy_sprite3").GetComponent<enemy_event3>();

        target2 = GameObject.FindWithTag("enemy").transform; //ngambil target dari tag enemy
        target2b = GameObject.FindWithTag("enemy2").transform; //ngambil target dari tag enemy
        target2c = GameObject.FindWithTag("enemy3").transform; //ngambil target dari tag enemy

        target = GameObject.FindWithTag("yaoming").transform; //ngambil target dari tag yaoming
        navigator_script = GameObject.FindWithTag("all_navigator").GetComponent<all_navigator>();
        finish_script = GameObject.FindWithTag("finish").GetComponent<finish_line>();

        define_speed = GameObject.FindWithTag("stage_speed").GetComponent<stage_speed>();
    }
	
	// Update is called once per frame
	void Update () {
        // The positions are copied each frame so that the checks below compare this frame's
        // values.
        item_object = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
        yao_object = new Vector3(target.position.x, target.position.y, target.position.z); //nyatain posisi target ke yaoming
        enemy_object = new Vector3(target2.position.x, target2.position.y, target2.position.z); //nyatain posisi target ke enemy
        enemy_object2 = new Vector3(target2b.position.x, target2b.position.y, target2b.position.z); //nyatain posisi target ke enemy
        enemy_object3 = new Vector3(target2c.position.x, target2c.position.y, target2c.position.z); //nyatain posisi target ke enemy

        if (finish_script.stop_bg) {
            define_speed.item_speed = 0;
        }

        //cara muncul item
        if (item_move1) {
            transform.Translate(new Vector3(-1f, 0, 0) * define_speed.item_speed * Time.deltaTime);
            // Clearing item_move4 here, before its own block, means a miss counts only once. The
            // miss frame sets item_move1, and the next frame turns item_move4 off first.
            item_move4 = false;
        }

        if (item_move2) {
            if (item_shake) {
                // The counter is raised before the checks, so rotation runs over frames 1-20 at
                // +1.25 degrees per frame (2.5 × 0.5) and frames 21-40 at -1.25. At 41 it resets
                // to 0 without rotating.
                timer_rotate++;
                if (timer_rotate >= 0 && timer_rotate <= 20) {
                    transform.Rotate(0, 0, 2.5f * rotate_speed);
                }

                else if (timer_rotate > 20 && timer_rotate <= 40) {
                    transform.Rotate(0, 0, -2.5f * rotate_speed);
                }

                else if (timer_rotate > 40) {
                    timer_rotate = 0;
                }
            }
            // While held, get_item stays true, which blocks OnTriggerStay2D on other items from
            // grabbing them.
            yao_script.get_item = true;
            // This pins the item 0.4 left of and 1.3 above the player on every frame, replacing
            // any movement.
            transform.position = new Vector3(target.position.x - 0.4f, target.position.y + 1.3f, transform.position.z);
            item_shake = true;

            if (yao_script.thr) {
                yao_script.get_item = false;
                ready_hit = true;
                // item_move2 stays true for this frame. The item_move3 block below clears it on
                // the next frame.
                item_move3 = true;
            }
        }

        if (item_move3) {
            item_move2 = false;

            // On the first flight frame throw1 is still false, so the item does not move. The
            // check below then turns throw1 on.
            if (throw1) {
                transform.Translate(new Vector3(some_value, 1, 0) * throwspeed * Time.deltaTime);
            }
            if (throw2) {
                transform.Translate(new Vector3(-1, -1, 0) * throwspeed * Time.deltaTime);
                throw1 = false;
            }
            if (!throw2) {
                throw1 = true;
            }

            // After timer_value seconds (0.2), throw2 takes over on the next frame and the item
            // turns downward.
            timer += Time.deltaTime;
            if (timer >= timer_value) {
                throw2 = true;
            }

            // This is the miss test. It does not apply while the item is held, because item_move3
            // is only on after the throw.
            if (item_object.y <= yao_object.y - 0.7f) {
                ready_hit = false;
                yao_script.attack = false; //attack animation nya berhenti
                item_move4 = true;
                transform.position = new Vector3(transform.position.x, transform.position.y, 6);
            }
        }

        if (item_move4) {
            Debug.Log("missing");
            // Each missed throw adds 10 to min_score4.
            navigator_script.min_score4 += 10;

            item_move3 = false;
            item_move1 = true;
            throw1 = false;
            throw2 = false;
            timer = 0;

        }

        if (ready_hit) {
            // The tag changes while the item is in flight, so other items' checks for "item" no
            // longer match it during the throw.
            gameObject.tag = "item_attack";
            yao_script.attack = true; //attack animation aktif
        }

        if (!ready_hit) {
            gameObject.tag = "item";
        }

        //hit spot control
        if (enemy_object.x < yao_object.x - 3.32f || enemy_object2.x < yao_object.x - 3.32f || enemy_object3.x < yao_object.x - 3.32f) {
            throwspeed = 5f;
            some_value = -1.5f;
            timer_value = 0.2f;
        }

        // Both checks can be true at once, and this one runs last. With the player at x = 0 and
        // enemies at -4, -1 and -5, the result is -0.3. The -1.5 angle remains only when all three
        // enemies are more than 3.32 left of the player. throwspeed and timer_value are the same
        // in both cases.
        if (enemy_object.x >= yao_object.x - 3.32f || enemy_object2.x >= yao_object.x - 3.32f || enemy_object3.x >= yao_object.x - 3.32f) {
            throwspeed = 5f;
            some_value = -0.3f;
            timer_value = 0.2f;
        }

        // && binds tighter than ||, so either case requires itemready_die. Only an item that has
        // been grabbed is cleared when the player dies or the stage is won.
        if (yao_script.yao_health <= 0 && itemready_die || navigator_script.enemy_die >= navigator_script.enemy_max_die && itemready_die) {
            Destroy(this.gameObject);
        }
    }
    
    private void OnTriggerStay2D(Collider2D other) {
        if (other.gameObject.tag == "coll1_yao" && yao_script.grab && !yao_script.get_item) { //kalo ketabrak yaoming dan yaoming grab
            itemready_die = true;
            item_move1 = false;
            item_move2 = true;
            yao_script.provocate = false;
            // This puts the held item one unit below the player's z, so the two are ordered by
            // depth.
            transform.position = new Vector3(transform.position.x, transform.position.y, target.position.z - 1); 
        }
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.tag == "destroyer") { //kalo ketabrak destroyer
            Destroy(this.gameObject);
        }

        // An enemy hit counts only while ready_hit is set, which means during the throw and before
        // a miss.
        if (other.gameObject.tag == "coll2_lol" && ready_hit) { //kalo ketabrak enemy
            if (!soundplayed) {
                Instantiate(slap_sound, transform.position, transform.rotation);
                soundplayed = true;
                Debug.Log("kena");
            }
            
            navigator_script.score2 += hit_value;
            enemy_script.get_number = true;
            Destroy(this.gameObject);
            yao_script.attack = false;

            // Destroy is deferred, so this hand-off and the line above still run.
            enemy_spritescript.hit_value = hit_value;
        }

        if (other.gameObject.tag == "coll2_gusta" && ready_hit) { //kalo ketabrak enemy
            if (!soundplayed) {
                Instantiate(slap_sound, transform.position, transform.rotation);
                soundplayed = true;
                Debug.Log("kena");
            }

            navigator_script.score2 += hit_value;
            enemy_script2.get_number = true;
            Destroy(this.gameObject);
            yao_script.attack = false;

            enemy_spritescript2.hit_value = hit_value;
        }

        if (other.gameObject.tag == "coll2_troll" && ready_hit) { //kalo ketabrak enemy
            if (!soundplayed) {
                Instantiate(slap_sound, transform.position, transform.rotation);
                soundplayed = true;
                Debug.Log("kena");
            }

            navigator_script.score2 += hit_value;
            enemy_script3.get_number = true;
            Destroy(this.gameObject);
            yao_script.attack = false;

            enemy_spritescript3.hit_value = hit_value;
        }

        // A thrown item that meets a scrolling item destroys itself. The scrolling item stays.
        if (other.gameObject.tag == "item" && item_move3) { //kalo ketabrak sesama item_score
            Destroy(this.gameObject);
            yao_script.attack = false;
        }

    }
}
