/*
 * Power-up that scrolls left with the stage and, when the player grabs it, starts the police
 * effect: all three enemies get back_fear, the police object gets transition, and
 * bike_yao.policeon is raised. Start caches every reference by tag, so each tagged object must
 * exist when the icon spawns. Movement reads the shared stage_speed.item_speed, not the itemspeed
 * field, so every item reading that value moves in step.
 */
using UnityEngine;

public class police_icon : MonoBehaviour {
	private bike_yao yao_script;
	private police police_script;
	private enemy_ai enemy_script;
	private enemy_ai2 enemy_script2;
	private enemy_ai3 enemy_script3;
	private finish_line finish_script;
	private all_navigator navigator_script;
	private stage_speed define_speed;
	public float itemspeed = 10.5f;

	// Use this for initialization
	void Start ()
	{
		yao_script = GameObject.FindWithTag ("yaoming").GetComponent<bike_yao>();
		police_script = GameObject.FindWithTag ("police").GetComponent<police>();
		enemy_script = GameObject.FindWithTag ("enemy").GetComponent<enemy_ai>();
		enemy_script2 = GameObject.FindWithTag ("enemy2").GetComponent<enemy_ai2>();
		enemy_script3 = GameObject.FindWithTag ("enemy3").GetComponent<enemy_ai3>();
		finish_script = GameObject.FindWithTag ("finish").GetComponent<finish_line>();
		navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent<all_navigator> ();
		define_speed = GameObject.FindWithTag ("stage_speed").GetComponent<stage_speed>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Zeroing the shared speed here stops every item that reads item_speed once
		// finish_line.stop_bg is set, not just this one.
		transform.Translate (new Vector3 (-1, 0, 0) * define_speed.item_speed * Time.deltaTime);
		if (finish_script.stop_bg == true)
		{
			define_speed.item_speed = 0;
		}
	}

	void OnTriggerStay2D (Collider2D other) {
		// policeon must still be false, so no second pickup happens while the effect is active,
		// and the enemy_die check blocks pickups once enemy_die reaches enemy_max_die.
		if(other.gameObject.tag == "coll1_yao" && yao_script.grab == true && yao_script.policeon == false && yao_script.yao_health > 0 && navigator_script.enemy_die < navigator_script.enemy_max_die)
		{
			enemy_script.back_fear = true;
			enemy_script2.back_fear = true;
			enemy_script3.back_fear = true;
			police_script.transition = true;
			Destroy (gameObject);
			yao_script.policeon = true;
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		if(other.gameObject.tag == "destroyer") {
			Destroy (gameObject);
		}
	}
}
