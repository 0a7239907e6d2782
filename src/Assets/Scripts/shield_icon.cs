/*
 * Shield pickup that scrolls left at the shared stage_speed.item_speed. It destroys itself and
 * sets bike_yao.shieldon when the player overlaps it with grab held, still has health and has no
 * shield yet.
 */
using UnityEngine;

public class shield_icon : MonoBehaviour {
	private bike_yao yao_script;
	private finish_line finish_script;
	private stage_speed define_speed;
	public float itemspeed = 10.5f;

	// Use this for initialization
	void Start ()
	{
		yao_script = GameObject.FindWithTag ("yaoming").GetComponent<bike_yao>();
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
		if(other.gameObject.tag == "coll1_yao" && yao_script.grab == true && yao_script.shieldon == false && yao_script.yao_health > 0)
		{
			// Destroy takes effect at the end of the frame, so the flag assignment after it still
			// runs.
			Destroy (gameObject);
			yao_script.shieldon = true;
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		if(other.gameObject.tag == "destroyer") {
			Destroy (gameObject);
		}
	}
}
