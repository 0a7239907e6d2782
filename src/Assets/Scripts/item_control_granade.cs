/*
 * Grenade that flies forward and up at the per-second rates given by its value and speed pairs.
 * After limit_timer frames it also applies its down movement. It explodes, stops and disables its
 * collider when its base reaches the coll_bottom marker or when it touches the player. Its z
 * switches between two inspector values depending on whether the player is above or below it.
 */
using UnityEngine;

public class item_control_granade : MonoBehaviour {
    public Transform target;
    public Transform target2;
    private CircleCollider2D granade_coll;
    private Vector3 granade_object;
    private Vector3 yao_object;
    private Vector3 troll_object;

    public GameObject granade_sprite;
    public GameObject granade_explotion;

    public float forward_speed;
    public float up_speed;
    public float down_speed;
    public float forward_value;
    public float up_value;
    public float down_value;

    public float timer;
    public float limit_timer;

    public int z_position1;
    public int z_position2;

    private bike_yao yao_script;
    private enemy_ai3 enemy_script3;
    private all_navigator navigator_script;
    // Use this for initialization
    void Start () {
        granade_coll = GetComponent<CircleCollider2D>();
        target = GameObject.FindWithTag("coll1_yao").transform; //ngambil target dari tag yaoming
        target2 = GameObject.FindWithTag("coll_bottom").transform; //ngambil target dari tag coll_bottom

        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
        enemy_script3 = GameObject.FindWithTag("enemy3").GetComponent<enemy_ai3>();
        navigator_script = GameObject.FindWithTag("all_navigator").GetComponent<all_navigator>();

        // Starting at z_position1 matches the case where the grenade is level with or above the
        // player.
        transform.position = new Vector3(transform.position.x, transform.position.y, z_position1);
    }
	
	// Update is called once per frame
	void Update () {
        // This point sits 0.27 below the pivot, so both the landing test and the depth test use
        // the grenade's base.
        granade_object = new Vector3(transform.position.x, transform.position.y - 0.27f, transform.position.z);
        yao_object = new Vector3(target.position.x, target.position.y, target.position.z); //nyatain posisi target ke yaoming
        troll_object = new Vector3(target2.position.x, target2.position.y, target2.position.z); //nyatain posisi target ke enemy

        // Each axis moves by value × speed per second. For example, forward_value -1 with
        // forward_speed 4 moves 4 units to the left each second.
        transform.Translate(new Vector3(forward_value, 0, 0) * forward_speed * Time.deltaTime);
        transform.Translate(new Vector3(0, up_value, 0) * up_speed * Time.deltaTime);

        // timer counts frames, so limit_timer is a number of frames, not seconds.
        timer++;

        if (timer >= limit_timer) {
            transform.Translate(new Vector3(0, down_value, 0) * down_speed * Time.deltaTime);
        }
        
        if (granade_object.y <= troll_object.y) {
            // Zeroing both the speeds and the values stops every Translate above, so the explosion
            // stays where it landed.
            forward_speed = 0;
            up_speed = 0;
            down_speed = 0;
            forward_value = 0;
            up_value = 0;
            down_value = 0;
            granade_coll.enabled = false;
            granade_explotion.SetActive(true);
            granade_sprite.SetActive(false);
        }

        if (yao_object.y <= granade_object.y) {
            transform.position = new Vector3(transform.position.x, transform.position.y, z_position1);
        }

        if (yao_object.y > granade_object.y) {
            transform.position = new Vector3(transform.position.x, transform.position.y, z_position2);
        }

        // This is called every frame, scheduling removal 1.5 seconds out.
        Destroy(gameObject, 1.5f);
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.tag == "coll1_yao") { //kalo kena yaoming
            Debug.Log("get_hit");
            forward_speed = 0;
            up_speed = 0;
            down_speed = 0;
            forward_value = 0;
            up_value = 0;
            down_value = 0;
            // Disabling the collider here means one grenade can hit the player only once.
            granade_coll.enabled = false;
            granade_explotion.SetActive(true);
            granade_sprite.SetActive(false);
            yao_script.get_attack = true;
            // trans_attack counts each grenade that reaches the player, whether or not damage
            // applies.
            enemy_script3.trans_attack++;

            // Damage is skipped under any protection flag, after the stage is won, before
            // start_value is positive or once health is zero. For example, health 20 drops to 10
            // and min_score3 rises by 10.
            if (!yao_script.policeon && !yao_script.shieldon && !yao_script.first_aid && navigator_script.enemy_die < navigator_script.enemy_max_die && navigator_script.start_value > 0 && yao_script.yao_health > 0) {
                yao_script.yao_health -= 10;
                navigator_script.min_score3 += 10;
            }
        }
    }
}
