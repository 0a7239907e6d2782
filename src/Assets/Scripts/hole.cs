/*
 * Pothole obstacle that scrolls left at the shared stage speed. If the player hits it while
 * unprotected, alive and with enemies still remaining, it breaks: it swaps to the broken sprite,
 * hides its score box and sirene, and turns off its collider. It also deals 10 damage once and
 * tells the player it went through a hole. hole_2 reads barrier to fix its depth.
 */
using UnityEngine;

public class hole : MonoBehaviour {
    public GameObject score_box;
    public GameObject hole_sprite1;
    public GameObject hole_sprite2;
    public GameObject sirene_sprite;
    public bool barrier;
    private bike_yao yao_script;
    private all_navigator navigator_script;
    private finish_line finish_script;
    private CircleCollider2D circle;
    public float itemspeed = 10.5f;
    private stage_speed define_speed;
    public bool hithole;

    // Use this for initialization
    void Start () {
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
        navigator_script = GameObject.FindWithTag("all_navigator").GetComponent<all_navigator>();
        finish_script = GameObject.FindWithTag("finish").GetComponent<finish_line>();
        circle = GetComponent<CircleCollider2D>();
        define_speed = GameObject.FindWithTag("stage_speed").GetComponent<stage_speed>();

        hole_sprite1.SetActive(true);
        sirene_sprite.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
        // The speed is zeroed before moving, so the hole stands still from the first frame after
        // stop_bg is set.
        if (finish_script.stop_bg) {
            define_speed.item_speed = 0;
        }
        transform.Translate(new Vector3(-1f, 0, 0) * define_speed.item_speed * Time.deltaTime);
    }

    private void OnTriggerEnter2D(Collider2D other) {
        // Any one of the police, shield or first_aid flags on the player, or the stage being
        // cleared, lets the player pass without effect.
        if (other.gameObject.tag == "coll1_yao" && !yao_script.policeon && !yao_script.shieldon && !yao_script.first_aid && yao_script.yao_health > 0 && navigator_script.enemy_die < navigator_script.enemy_max_die) { //kalo ketabrak yaoming
            barrier = true;
            // With the collider off, the hole raises no further trigger events.
            circle.enabled = false;
            score_box.SetActive(false);
            hole_sprite1.SetActive(false);
            sirene_sprite.SetActive(false);
            hole_sprite2.SetActive(true);

            // hithole limits the damage to one hit per hole. For example, health 30 drops to 20
            // and min_score1 rises by 10.
            if (!hithole) {
                navigator_script.min_score1 += 10;
                yao_script.yao_health -= 10;
                hithole = true;
            }
            
            yao_script.through_hole = true;
        }

        if (other.gameObject.tag == "destroyer") { //kalo ketabrak destroyer
            Destroy(this.gameObject);
        }
    }
}
