/*
 * Health pickup that scrolls left at the shared stage speed. The player collects it by overlapping
 * it while grabbing, and only when health is below 30. Collecting it adds 10 health, adds 10 to
 * min_score2, sets the player's first_aid flag and removes the pickup. hole and
 * item_control_granade skip their damage while that flag is set.
 */
using UnityEngine;

public class first_aid : MonoBehaviour {
    private bike_yao yao_script;
    private all_navigator navigator_script;
    private finish_line finish_script;
    public bool soundplayed;
    public GameObject firstaid_sound;
    private stage_speed define_speed;

    // Use this for initialization
    void Start () {
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
        navigator_script = GameObject.FindWithTag("all_navigator").GetComponent<all_navigator>();
        finish_script = GameObject.FindWithTag("finish").GetComponent<finish_line>();
        define_speed = GameObject.FindWithTag("stage_speed").GetComponent<stage_speed>();
    }

    // Update is called once per frame
    void Update () {
        transform.Translate(new Vector3(-1f, 0, 0) * define_speed.item_speed * Time.deltaTime);
        if (finish_script.stop_bg) {
            // This is re-applied every frame after the finish, in case another script has changed
            // the speed.
            define_speed.item_speed = 0;
        }
    }

    private void OnTriggerStay2D(Collider2D other) {
        // The health check is strict. For example, health 20 becomes 30, and after that 30 is not
        // below 30, so a further pickup is ignored until health drops again.
        if (other.gameObject.tag == "coll1_yao" && yao_script.grab && yao_script.yao_health < 30 ) { //kalo ketabrak yaoming
            if (!soundplayed) {
                Instantiate(firstaid_sound, transform.position, transform.rotation);
                soundplayed = true;
            }
            navigator_script.min_score2 += 10;
            yao_script.yao_health += 10;
            // Destroy is deferred to the end of the frame, so the next line still runs.
            Destroy(this.gameObject);
            yao_script.first_aid = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.tag == "destroyer") { //kalo ketabrak destroyer
            Destroy(this.gameObject);
        }
    }
}
