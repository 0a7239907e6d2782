/*
 * Each time its countdown runs out, spawns a random item prefab at this spawner's x and a random y
 * between -3.22 and -1.19. It restarts the countdown from the shared stage_speed delay and removes
 * itself once enemy_die reaches enemy_max_die.
 */
using UnityEngine;

public class item_spawn : MonoBehaviour {
	public GameObject[] items;
	
	private int qty;
	public int max_spawn;
	
	float timer; 
	all_navigator navigator_script;
	stage_speed define_speed;
	
	// Use this for initialization
	void Start ()
	{
		navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent <all_navigator> ();
		define_speed = GameObject.FindWithTag ("stage_speed").GetComponent <stage_speed> ();
	}
	
	void Update() {
		timer -= Time.deltaTime;
		
		// timer starts at 0, so the first item appears on the first frame.
		if (timer <= 0) {
			Vector3 position = transform.position; //tempatku berdiri
			Vector3 final_pos ;
			
			final_pos = new Vector3(position.x, Random.Range(-1.19f, -3.22f), transform.position.z);
			
			// The integer Range excludes its upper bound, so only items[0] to items[max_spawn - 1]
			// can be picked.
			qty = Random.Range(0, max_spawn);
			
			Instantiate(items[qty], final_pos, transform.rotation);
			
			timer = define_speed.delay_timer;
		}
		if (navigator_script.enemy_die >= navigator_script.enemy_max_die) {
			Destroy(gameObject);
		}
	}
}
