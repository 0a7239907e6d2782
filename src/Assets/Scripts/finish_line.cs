/*
 * Ends the stage. Once every enemy is down it waits 200 frames, then shows the finish object and
 * scrolls it left. When it touches the player it stops the shared item speed and sets stop_bg,
 * which first_aid, hole and item_control watch so that they also hold their speed at zero.
 */
using UnityEngine;

public class finish_line : MonoBehaviour {
	public GameObject finish;
    private bike_yao yao_script;
    public float timer;
    public bool item_move;
    public bool stop_bg;
    public bool simscore;
    public bool accomplished;
    private all_navigator navigator_script;
    private stage_speed define_speed;

    // Use this for initialization
    void Start () {
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
        navigator_script = GameObject.FindWithTag("all_navigator").GetComponent<all_navigator>();
        define_speed = GameObject.FindWithTag("stage_speed").GetComponent<stage_speed>();
    }
	
	// Update is called once per frame
	void Update () {
        if (item_move) {
            transform.Translate(new Vector3(-1f, 0, 0) * define_speed.item_speed * Time.deltaTime);
        }

        if (navigator_script.enemy_die >= navigator_script.enemy_max_die) {
            timer++;
            if (timer >= 200) {
                finish.SetActive(true);
                item_move = true;
                accomplished = true;
                // Holding the timer at 200 keeps this branch true, so the finish stays shown and
                // moving on later frames.
                timer = 200;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.tag == "coll1_yao") { //kalo ketabrak yaoming
            // item_speed lives on the shared stage_speed object, so setting it to zero halts
            // everything that scrolls by it.
            define_speed.item_speed = 0;
            stop_bg = true;
            simscore = true;
            yao_script.finish = true;
        }
    }
}
