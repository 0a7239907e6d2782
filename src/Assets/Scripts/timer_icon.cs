/*
 * Time pickup that scrolls left at the shared stage_speed.item_speed. When the player grabs it
 * during an active stage, it adds all_navigator.increase_value to start_value, raises addtime,
 * spawns timer_sound once and destroys itself.
 */
using UnityEngine;

public class timer_icon : MonoBehaviour {
	private bike_yao yao_script;
	private all_navigator navigator_script;
	private finish_line finish_script;
	private stage_speed define_speed;
	public float itemspeed = 10.5f;
	public bool soundplayed;
	public GameObject timer_sound;

	// Use this for initialization
	void Start ()
	{
		yao_script = GameObject.FindWithTag ("yaoming").GetComponent<bike_yao>();
		navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent<all_navigator> ();
		finish_script = GameObject.FindWithTag ("finish").GetComponent<finish_line>();
		define_speed = GameObject.FindWithTag ("stage_speed").GetComponent<stage_speed>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Translate (new Vector3 (-1, 0, 0) * define_speed.item_speed * Time.deltaTime);
		if (finish_script.stop_bg == true)
		{
			define_speed.item_speed = 0;
		}
	}

	void OnTriggerStay2D (Collider2D other) {
		// start_value must still be above zero, so no time is added once it has reached zero;
		// health and enemy_die are checked too.
		if(other.gameObject.tag == "coll1_yao" && yao_script.grab == true && yao_script.yao_health > 0 && navigator_script.enemy_die < navigator_script.enemy_max_die && navigator_script.start_value > 0)
		{
			if(!soundplayed)
			{
				Instantiate (timer_sound, transform.position, transform.rotation);
				soundplayed = true;
			}
			// Example: start_value 12 and increase_value 5 give 17.
			navigator_script.start_value += navigator_script.increase_value;
			navigator_script.addtime = true;
			Destroy (gameObject);
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		if(other.gameObject.tag == "destroyer") {
			Destroy (gameObject);
		}
	}
}
