/*
 * Moves a pickup item through a cycle. It drifts left with the stage, is grabbed and carried above
 * the player, and is then thrown in an up-then-down arc. If it lands on an enemy, it follows that
 * enemy for a while and is then destroyed; if it falls past the player, the throw counts as a miss
 * and the item drifts again. Update treats the item_move1 to item_move4 flags as the stages of
 * this cycle, and the trigger callbacks switch between them. State is shared by tag lookup: the
 * player's get_item, thr, grab and attack flags, each enemy's get_cloth flag, the navigator's
 * scores and the stage-wide item_speed.
 */
using UnityEngine;

public class item_controlcloth : MonoBehaviour {
	public float itemspeed = 10.5f;
	public float itemspeed2 = 10.5f;
	public float throwspeed = 5.0f;
	public float some_value = -1f;
	public float timer_value = 0.2f;
	public Transform target;
	public Transform target2;
	public Transform target2b;
	public Transform target2c;
	public float timer;
	public float timer_rotate;
	/// <summary>
	/// Counts frames, not seconds, while the item follows an enemy after a hit; the item is
	/// destroyed when it reaches 100.
	/// </summary>
	public float timer_cloth;
	public int hit_value;
	public bool item_move1 = true;
	public bool item_move2 = false;
	public bool item_move3 = false;
	public bool item_move4 = false;
	public bool throw1 = false;
	public bool throw2 = false;
	public bool ready_hit = false;
	public bool itemready_die = false;

	public bool cloth = false;
	public bool cloth2 = false;
	public bool cloth3 = false;
	public bool soundplayed = false;
	public bool soundplayed2 = false;

	public GameObject pant_sound;
	public GameObject cloth_sprite1;
	public GameObject cloth_sprite2;
	public GameObject cloth_sprite3;
	public GameObject cloth_sprite4;

	public AudioSource pant2_sound;

	CircleCollider2D coll;

	bike_yao yao_script;
	enemy_ai enemy_script;
	enemy_ai2 enemy_script2;
	enemy_ai3 enemy_script3;

	/// <summary>
	/// These are snapshots taken at the start of Update. The miss test reads the item's snapshot,
	/// so it sees the position from before this frame's throw movement.
	/// </summary>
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
		target = GameObject.FindWithTag ("yaoming").transform;
		target2 = GameObject.FindWithTag ("enemy").transform;
		target2b = GameObject.FindWithTag ("enemy2").transform;
		target2c = GameObject.FindWithTag ("enemy3").transform;

		enemy_script = GameObject.FindWithTag ("enemy").GetComponent <enemy_ai> ();
		enemy_script2 = GameObject.FindWithTag ("enemy2").GetComponent <enemy_ai2> ();
		enemy_script3 = GameObject.FindWithTag ("enemy3").GetComponent <enemy_ai3> ();
		navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent <all_navigator> ();
		finish_script = GameObject.FindWithTag ("finish").GetComponent <finish_line> ();
		coll = GetComponent <CircleCollider2D>();

		define_speed = GameObject.FindWithTag ("stage_speed").GetComponent <stage_speed> ();
	}
	
	// Update is called once per frame
	void Update () {
		item_object = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		yao_object = new Vector3 (target.position.x, target.position.y, target.position.z);
		enemy_object = new Vector3 (target2.position.x, target2.position.y, target2.position.z);
		enemy_object2 = new Vector3 (target2b.position.x, target2b.position.y, target2b.position.z);
		enemy_object3 = new Vector3 (target2c.position.x, target2c.position.y, target2c.position.z);

		// item_speed lives on the shared stage_speed object, so once the finish line stops the
		// background, every item that reads it stops drifting, not only this one.
		if (finish_script.stop_bg == true) {
			define_speed.item_speed = 0f;
		}

		// This is the drifting state. Clearing item_move4 here is what ends a miss: the miss
		// branch sets item_move1, and on the next frame this block runs before the miss block and
		// clears the flag, so the miss penalty is counted once.
		if (item_move1 == true) {
			transform.Translate( new Vector3(-1f, 0, 0) * define_speed.item_speed * Time.deltaTime);
			item_move4 = false;
		}
		
		
		// In the carried state the item is pinned 0.85 left of and 1.05 above the player every
		// frame. get_item is set so that OnTriggerStay2D will not let another item be grabbed.
		if (item_move2 == true) {
			if (soundplayed2 == false) {
				pant2_sound.Play ();
				soundplayed2 = true;
			}

			yao_script.get_item = true;
			transform.position = new Vector3 (target.position.x-0.85f, target.position.y+1.05f, transform.position.z);
			
			// The player's thr flag starts the throw, and ready_hit makes the enemy triggers count
			// the item as a hit.
			if (yao_script.thr == true) {
				cloth_sprite1.SetActive (false);
				cloth_sprite2.SetActive (false);
				cloth_sprite3.SetActive (true);
				cloth_sprite4.SetActive (false);
				yao_script.get_item = false;
				ready_hit = true;
				item_move3 = true;
			}
		}
		
		// On the first thrown frame neither throw flag is set, so the item does not move and
		// throw1 is only turned on at the end of the block. After that it rises along (some_value,
		// 1) until timer passes timer_value, then falls along (-1, -1). Example: with throwspeed
		// 5, some_value 0 and timer_value 0.2, it climbs about 1 unit straight up, then drops down
		// and left at 5 units per second on each axis.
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

			// The throw becomes a miss once the item is 0.7 below the player's height. Its z is
			// set to 6 at that point.
			if (item_object.y <= yao_object.y - 0.7f) {
				ready_hit = false;
				yao_script.attack = false;
				item_move4 = true;
				transform.position = new Vector3 (transform.position.x, transform.position.y, 6f);
			}
		}

		// The miss adds 10 to min_score4 and returns the item to the drifting state with a fresh
		// timer and its first sprite.
		if (item_move4 == true) {
			Debug.Log ("missing");
			navigator_script.min_score4 += 10;
			item_move3 = false;
			item_move1 = true;
			throw1 = false;
			throw2 = false;
			timer = 0;
			cloth_sprite1.SetActive (true);
			cloth_sprite2.SetActive (false);
			cloth_sprite3.SetActive (false);
			cloth_sprite4.SetActive (false);
		}

		// If any enemy's x is at least the player's x minus 3.32, the upward phase of the throw
		// becomes vertical. There is no opposite branch, so otherwise the values from the field
		// initializers or from an earlier match stay in place.
		if (enemy_object.x >= yao_object.x-3.32f || enemy_object2.x >= yao_object.x-3.32f || enemy_object3.x >= yao_object.x-3.32f) 
		{
			throwspeed = 5f;
			some_value = 0f;
			timer_value = 0.2f;
		}

		// After a hit, the item moves toward the coll1_lol object, which is found again by tag
		// every frame, and removes itself after 100 frames. cloth2 and cloth3 do the same for
		// coll1_gusta and coll1_troll.
		if (cloth == true) {

			var target = GameObject.FindWithTag ("coll1_lol").transform;

			transform.position = Vector2.MoveTowards(transform.position, new Vector2(target.position.x, target.position.y), itemspeed2 * Time.deltaTime);

			timer_cloth += 1;
			if(timer_cloth >= 100){
				timer_cloth =0;
				Destroy (gameObject);
				
			}
		}

		if (cloth2 == true) {
			
			var target = GameObject.FindWithTag ("coll1_gusta").transform;
			
			transform.position = Vector2.MoveTowards(transform.position, new Vector2(target.position.x, target.position.y), itemspeed2 * Time.deltaTime);
			
			timer_cloth += 1;
			if(timer_cloth >= 100){
				timer_cloth =0;
				Destroy (gameObject);
				
			}
		}

		if (cloth3 == true) {
			
			var target = GameObject.FindWithTag ("coll1_troll").transform;
			
			transform.position = Vector2.MoveTowards(transform.position, new Vector2(target.position.x, target.position.y), itemspeed2 * Time.deltaTime);
			
			timer_cloth += 1;
			if(timer_cloth >= 100){
				timer_cloth =0;
				Destroy (gameObject);
				
			}
		}

	}
	void OnTriggerStay2D(Collider2D other){
		// The item is picked up only while the player is grabbing and holds nothing. Because this
		// check runs on every stay callback, an item already inside the grab zone is taken as soon
		// as grab becomes true.
		if (other.gameObject.tag == "coll1_yao"){
			if(yao_script.grab == true && yao_script.get_item == false){
				cloth_sprite1.SetActive (false);
				cloth_sprite2.SetActive (true);
				cloth_sprite3.SetActive (false);
				cloth_sprite4.SetActive (false);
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
		// Destroy takes effect at the end of the frame, so the checks below still run for this
		// collision.
		if (other.gameObject.tag == "destroyer"){
			Destroy (gameObject);
		}
		
		if (other.gameObject.tag == "coll2_lol"){
			// A hit counts only while the item is in flight and this enemy has no cloth yet. It
			// scores 10, marks the enemy, stops the throw and disables this collider so that no
			// later trigger can score it again.
			if(ready_hit == true && enemy_script.get_cloth == false){
				if (soundplayed == false) {
					Instantiate (pant_sound, transform.position, transform.rotation);
					soundplayed = true;
					pant2_sound.enabled = false;
					Debug.Log ("kena");
				}
				item_move1 = false;
				item_move2 = false;
				item_move3 = false;
				item_move4 = false;
				throw1 = false;
				throw2 = false;

				cloth_sprite1.SetActive (false);
				cloth_sprite2.SetActive (false);
				cloth_sprite3.SetActive (false);
				cloth_sprite4.SetActive (true);
				cloth = true;

				enemy_script.get_cloth = true;

				navigator_script.score2 += 10;
				coll.enabled = false;
			}
		}

		if (other.gameObject.tag == "coll2_gusta"){
			if(ready_hit == true && enemy_script2.get_cloth == false){
				if (soundplayed == false) {
					Instantiate (pant_sound, transform.position, transform.rotation);
					soundplayed = true;
					pant2_sound.enabled = false;
					Debug.Log ("kena");
				}
				item_move1 = false;
				item_move2 = false;
				item_move3 = false;
				item_move4 = false;
				throw1 = false;
				throw2 = false;
				
				cloth_sprite1.SetActive (false);
				cloth_sprite2.SetActive (false);
				cloth_sprite3.SetActive (false);
				cloth_sprite4.SetActive (true);
				cloth2 = true;
				
				enemy_script2.get_cloth = true;
				
				navigator_script.score2 += 10;
				coll.enabled = false;
			}
		}

		if (other.gameObject.tag == "coll2_troll"){
			if(ready_hit == true && enemy_script3.get_cloth == false){
				if (soundplayed == false) {
					Instantiate (pant_sound, transform.position, transform.rotation);
					soundplayed = true;
					pant2_sound.enabled = false;
					Debug.Log ("kena");
				}
				item_move1 = false;
				item_move2 = false;
				item_move3 = false;
				item_move4 = false;
				throw1 = false;
				throw2 = false;
				
				cloth_sprite1.SetActive (false);
				cloth_sprite2.SetActive (false);
				cloth_sprite3.SetActive (false);
				cloth_sprite4.SetActive (true);
				cloth3 = true;
				
				enemy_script3.get_cloth = true;
				
				navigator_script.score2 += 10;
				coll.enabled = false;
			}
		}

		// A thrown item that touches another object tagged item is removed, and the player's
		// attack flag is cleared.
		if (other.gameObject.tag == "item"){
			if(item_move3 == true){
				Destroy (gameObject);
				yao_script.attack = false;
			}
		}
	}
}
