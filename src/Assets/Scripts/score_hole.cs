/*
 * Awards 10 points to all_navigator.score1 when the player passes the hole without through_hole
 * set. OnTriggerEnter2D marks the pass, and the next Update adds the score once, guarded by
 * getaway.
 */
using UnityEngine;

public class score_hole : MonoBehaviour {
	private bike_yao yao_script;
	private all_navigator navigator_script;
	public bool avoid_hole;
	private BoxCollider2D box;
	public bool getaway;

	// Use this for initialization
	void Start () {
		yao_script = GameObject.FindWithTag ("yaoming").GetComponent<bike_yao>();
		navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent<all_navigator> ();
		box = GetComponent<BoxCollider2D>();
	}
	
	// Update is called once per frame
	void Update () {
		if (avoid_hole == true && getaway == false)
		{
			navigator_script.score1 += 10;
			getaway = true;
		}
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.tag == "coll1_yao") {
			if(yao_script.through_hole == false && yao_script.yao_health > 0 && navigator_script.enemy_die < navigator_script.enemy_max_die)
			{
				// Disabling the box stops further trigger callbacks, so OnTriggerStay2D cannot
				// clear avoid_hole before Update scores it.
				box.enabled = false;
				avoid_hole = true;
			}
			if(yao_script.through_hole == true && yao_script.yao_health > 0 && navigator_script.enemy_die < navigator_script.enemy_max_die)
			{
				avoid_hole = false;
			}
		}
	}


	void OnTriggerStay2D (Collider2D other) {
		if (other.gameObject.tag == "coll1_yao")
		{
			// While the player keeps overlapping with the box still enabled (the through_hole
			// case), this holds avoid_hole false.
			avoid_hole = false;
		}
	}

}
