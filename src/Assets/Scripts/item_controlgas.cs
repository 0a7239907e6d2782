/*
 * Runs the same drift, carry, throw and miss cycle as the cloth item, but the gas item is consumed
 * as soon as it reaches an enemy while in flight. On that hit it adds hit_value to score2 and sets
 * the enemy's get_number and expl flags. While carried it wobbles, its tag switches between item
 * and item_attack with ready_hit, and its upward throw angle is chosen each frame from the
 * enemies' distance to the player. Once it has been picked up, it also destroys itself when the
 * player's health reaches zero or enemy_die reaches enemy_max_die.
 */
using UnityEngine;

public class item_controlgas : MonoBehaviour {
	float throwspeed = 5.0f;
	float some_value = -1f;
	float timer_value = 0.2f;
	public Transform target;
	public Transform target2;
	public Transform target2b;
	public Transform target2c;
	public float timer;
	public float timer_rotate;
	/// <summary>
	/// Multiplies the 2.5 degree wobble step, giving 1.25 degrees per frame.
	/// </summary>
	float rotate_speed = 0.5f;
	public int hit_value;
	public bool item_move1 = true;
	public bool item_move2 = false;
	public bool item_move3 = false;
	public bool item_move4 = false;
	public bool throw1 = false;
	public bool throw2 = false;
	public bool ready_hit = false;
	public bool item_shake = false;
	public bool itemready_die = false;
	public bool soundplayed = false;
	
	public GameObject gas_sound;
	public GameObject explotion;

	bike_yao yao_script;
	enemy_ai enemy_script;
	enemy_ai2 enemy_script2;
	enemy_ai3 enemy_script3;
	enemy_event enemy_spritescript;
	enemy_event2 enemy_spritescript2;
	enemy_event3 enemy_spritescript3;

	Vector3 item_object;
	Vector3 yao_object;
	Vector3 enemy_object;
	Vector3 enemy_object2;
	Vector3 enemy_object3;

	all_navigator navigator_script;
	finish_line finish_script;

	stage_speed define_speed;

	// Use this for initialization
	void Start () {
		yao_script = GameObject.FindWithTag ("yaoming").GetComponent <bike_yao> ();
		enemy_script = GameObject.FindWithTag ("enemy").GetComponent <enemy_ai> ();
		enemy_script2 = GameObject.FindWithTag ("enemy2").GetComponent <enemy_ai2> ();
		enemy_script3 = GameObject.FindWithTag ("enemy3").GetComponent <enemy_ai3> ();
		enemy_spritescript = GameObject.FindWithTag ("enemy_sprite").GetComponent <enemy_event> ();
		enemy_spritescript2 = GameObject.FindWithTag ("enemy_sprite2").GetComponent <enemy_event2> ();
		enemy_spritescript3 = GameObject.FindWithTag ("enemy_sprite3").GetComponent <enemy_event3> ();
		target = GameObject.FindWithTag ("yaoming").transform;
		target2 = GameObject.FindWithTag ("enemy").transform;
		target2b = GameObject.FindWithTag ("enemy2").transform;
		target2c = GameObject.FindWithTag ("enemy3").transform;
		navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent <all_navigator> ();
		finish_script = GameObject.FindWithTag ("finish").GetComponent <finish_line> ();

		define_speed = GameObject.FindWithTag ("stage_speed").GetComponent <stage_speed> ();
	}
	
	// Update is called once per frame
	void Update () {
		item_object = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		yao_object = new Vector3 (target.position.x, target.position.y, target.position.z);
		enemy_object = new Vector3 (target2.position.x, target2.position.y, target2.position.z);
		enemy_object2 = new Vector3 (target2b.position.x, target2b.position.y, target2b.position.z);
		enemy_object3 = new Vector3 (target2c.position.x, target2c.position.y, target2c.position.z);
		
		if (finish_script.stop_bg == true) {
			define_speed.item_speed = 0f;
		}
		
		if (item_move1 == true) {
			transform.Translate( new Vector3(-1f, 0, 0) * define_speed.item_speed * Time.deltaTime);
			item_move4 = false;
		}
		
		
		// The wobble is counted in frames. Frames 1 to 20 turn +1.25 degrees each and frames 21 to
		// 40 turn back by the same amount, so each 40-frame swing ends where it began; the next
		// frame resets the count without turning. item_shake is only set further down, so the
		// wobble starts one frame after pickup.
		if (item_move2 == true) {
			if (item_shake == true) {
				timer_rotate += 1;
				if (timer_rotate >= 0 && timer_rotate <= 20) {
					transform.Rotate (0f, 0f, 2.5f * rotate_speed);
				} else if (timer_rotate > 20 && timer_rotate <= 40) {
					transform.Rotate (0f, 0f, -2.5f * rotate_speed);
				} else if (timer_rotate > 40) {
					timer_rotate = 0;
				}
			}

			yao_script.get_item = true;
			transform.position = new Vector3 (target.position.x-0.4f, target.position.y+1.3f, transform.position.z);
			item_shake = true;
			
			if (yao_script.thr == true) {
				yao_script.get_item = false;
				ready_hit = true;
				item_move3 = true;
			}
		}
		
		// The arc is the same as the cloth item's: up along (some_value, 1) for timer_value
		// seconds, then down along (-1, -1). The miss test uses the position from the start of the
		// frame.
		if (item_move3 == true) {
			item_move2 = false;
			
			if (throw1 == true) {
				transform.Translate( new Vector3(some_value, 1f, 0) * throwspeed * Time.deltaTime);
			}
			
			if (throw2 == true) {                       
				transform.Translate( new Vector3(-1f, -1f, 0) * throwspeed * Time.deltaTime);       
				throw1 = false;
			}
			
			if (throw2 == false) {
				throw1 = true;
			}
			
			timer += Time.deltaTime;
			if (timer >= timer_value) {
				throw2 = true;
			}
			
			if (item_object.y <= yao_object.y - 0.7f) {
				ready_hit = false;
				yao_script.attack = false;
				item_move4 = true;
				transform.position = new Vector3 (transform.position.x, transform.position.y, 6f);
			}
		}
		
		if (item_move4 == true) {
			Debug.Log ("missing");
			navigator_script.min_score4 += 10;
			item_move3 = false;
			item_move1 = true;
			throw1 = false;
			throw2 = false;
			timer = 0;
		}
		
		// The tag is rewritten every frame, and attack is forced true while the item is in flight.
		// As a result, another thrown item that touches this one is only destroyed by the contact
		// when this one is not in flight.
		if (ready_hit == true) {
			gameObject.tag = "item_attack";
			yao_script.attack = true;
		} 
		else {
			gameObject.tag = "item";
		}

		// Both range checks can match in the same frame, and the second one runs last and wins.
		// Example: with the player at x 0 and enemies at x -10 and x 0, the first check sets -1.5,
		// then the second sets -0.3, since 0 is at least -3.32.
		if (enemy_object.x < yao_object.x-3.32f || enemy_object2.x < yao_object.x-3.32f || enemy_object3.x < yao_object.x-3.32f) 
		{
			throwspeed = 5f;
			some_value = -1.5f;
			timer_value = 0.2f;
		}

		if (enemy_object.x >= yao_object.x-3.32f || enemy_object2.x >= yao_object.x-3.32f || enemy_object3.x >= yao_object.x-3.32f) 
		{
			throwspeed = 5f;
			some_value = -0.3f;
			timer_value = 0.2f;
		}

		// && binds tighter than ||, so itemready_die is required in both cases; an item that was
		// never picked up is left alone.
		if (yao_script.yao_health <= 0 && itemready_die == true || navigator_script.enemy_die >= navigator_script.enemy_max_die && itemready_die == true) {
			Destroy (gameObject);
		}
	}
	void OnTriggerStay2D(Collider2D other){
		if (other.gameObject.tag == "coll1_yao"){
			if(yao_script.grab == true && yao_script.get_item == false){
				itemready_die = true;
				item_move1 = false;
				item_move2 = true;
				yao_script.provocate = false;
				transform.position = new Vector3 (transform.position.x, transform.position.y, target.position.z - 1f);
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "destroyer"){
			Destroy (gameObject);
		}
		
		if (other.gameObject.tag == "coll2_lol"){
			// Unlike the cloth item, there is no per-enemy check here, so every in-flight contact
			// with an enemy collider scores. The rest of the branch still runs after Destroy,
			// because Destroy is deferred to the end of the frame.
			if(ready_hit == true){
				if (soundplayed == false) {
					Instantiate (gas_sound, transform.position, transform.rotation);
					soundplayed = true;
				}
				navigator_script.score2 += hit_value;
				enemy_script.get_number = true;
				enemy_script.expl = true;
				Destroy (gameObject);
				yao_script.attack = false;
				enemy_spritescript.hit_value = hit_value;
			}
		}

		if (other.gameObject.tag == "coll2_gusta"){
			if(ready_hit == true){
				if (soundplayed == false) {
					Instantiate (gas_sound, transform.position, transform.rotation);
					soundplayed = true;
				}
				navigator_script.score2 += hit_value;
				enemy_script2.get_number = true;
				enemy_script2.expl = true;
				Destroy (gameObject);
				yao_script.attack = false;
				enemy_spritescript2.hit_value = hit_value;
			}
		}

		if (other.gameObject.tag == "coll2_troll"){
			if(ready_hit == true){
				if (soundplayed == false) {
					Instantiate (gas_sound, transform.position, transform.rotation);
					soundplayed = true;
				}
				navigator_script.score2 += hit_value;
				enemy_script3.get_number = true;
				enemy_script3.expl = true;
				Destroy (gameObject);
				yao_script.attack = false;
				enemy_spritescript3.hit_value = hit_value;
			}
		}

		if (other.gameObject.tag == "item"){
			if(item_move3 == true){
				Destroy (gameObject);
				yao_script.attack = false;
			}
		}
	}
}
