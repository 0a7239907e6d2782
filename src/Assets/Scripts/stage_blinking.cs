/*
 * Blinks its sprite for a fixed number of frames and then destroys itself. It is destroyed at once
 * instead when the player has no health or enemy_die reaches enemy_max_die.
 */
using UnityEngine;

public class stage_blinking : MonoBehaviour {
	private bike_yao yao_script;
	private SpriteRenderer stage_sprite;
	private all_navigator navigator_script;
	public float timer;

	// Use this for initialization
	void Start () {
		yao_script = GameObject.FindWithTag ("yaoming").GetComponent<bike_yao>();
		navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent<all_navigator> ();
		stage_sprite = GetComponent <SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (yao_script.yao_health <= 0 || navigator_script.enemy_die >= navigator_script.enemy_max_die)
		{
			Destroy (gameObject);
		}
		// The sprite is shown by default each frame, and the ranges below hide it in 20-frame
		// windows. Frames 11-30, 51-70, 91-110, 131-150 and 171-190 are hidden, and on frame 191
		// the object is shown and destroyed.
		this.stage_sprite.enabled = true;
		timer++;
		if (timer > 10 && timer <= 30)
		{
			this.stage_sprite.enabled = false;
		}
		if (timer > 30 && timer <= 50)
		{
			this.stage_sprite.enabled = true;
		}
		if (timer > 50 && timer <= 70)
		{
			this.stage_sprite.enabled = false;
		}
		if (timer > 70 && timer <= 90)
		{
			this.stage_sprite.enabled = true;
		}
		if (timer > 90 && timer <= 110)
		{
			this.stage_sprite.enabled = false;
		}
		if (timer > 110 && timer <= 130)
		{
			this.stage_sprite.enabled = true;
		}
		if (timer > 130 && timer <= 150)
		{
			this.stage_sprite.enabled = false;
		}
		if (timer > 150 && timer <= 170)
		{
			this.stage_sprite.enabled = true;
		}
		if (timer > 170 && timer <= 190)
		{
			this.stage_sprite.enabled = false;
		}
		if (timer > 190 && timer <= 210)
		{
			this.stage_sprite.enabled = true;
			timer = 0;
			Destroy (gameObject);
		}
	}
}
