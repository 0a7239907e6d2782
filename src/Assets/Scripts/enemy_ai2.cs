/*
 * Drives a chasing sprite through one large Update that runs once per frame. It follows the
 * Transform tagged "yaoming" horizontally, holding a fixed vertical offset above or below it. It
 * switches lanes through brake-then-drop or brake-then-rise transitions and sets strike, hit and
 * die bools on the Animator found in Start. Behaviour is a chain of boolean flags with
 * frame-counting timers, and block order matters because a later block can clear or override what
 * an earlier one set in the same frame. Flags such as get_hit, back, expl, get_number, back_fear
 * and get_cloth are never raised here; they are only read and cleared, so they arrive through the
 * public fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemy_ai2 : MonoBehaviour {

	/// <summary>
	/// Overwritten in Start with the transform tagged "yaoming", so any value assigned in the
	/// Inspector is replaced before the first Update.
	/// </summary>
	public Transform target;
	/// <summary>
	/// The health objects are bar images, and the HP display block at the end activates one of them
	/// at a time. The colour/number objects are damage popups: three colour bands, each with
	/// amounts of 10, 20 and 40.
	/// </summary>
	public GameObject explotion,health100,health90,health80,health70,health60,health50,health40,health30,health20,health10,health0,
	      green_ten,green_twenty,green_forty,yellow_ten,yellow_twenty,yellow_forty,red_ten,red_twenty,red_forty;
	public GameObject addhealth_particle,green_aim1,green_aim2,red_aim1,red_aim2;
	/// <summary>
	/// enemy_health is clamped to 100 after healing and forced to 0 on death. z_position1 is the
	/// depth used while the enemy is level with or above the target, and z_position2 while it is
	/// below. trans_attack and get_attacked are only compared against 2 and reset here, never
	/// incremented.
	/// </summary>
	public int enemy_health=100,z_position1,z_position2,trans_attack,trans_attack2,get_attacked;
	public float movespeed_fear;
	public float maxdistance_x,maxdistance_x2,maxdistance_x3,maxdistance_x4,maxdistance_xsound,maxdistance_xsound2;
	public float x_towdist,y_towdist,up_margin,down_margin,movespeed,decrease_speed,increase_speed,movespeed_back,movespeed_back2,movespeed_back3;
	public float speed_transition1, speed_transition2;
	/// <summary>
	/// Every timer here is advanced by 1 per Update, so each limit is a frame count, not seconds; a
	/// limit of 60 lasts one second only at 60 fps.
	/// </summary>
	public float limit_timer1,limit_timer2,limit_timer3,limit_timer4,limit_timer5,limit_timer6,limit_timer7,timer_transdown,timer_transup,timer_godown,timer_goup,timer_back,timer_back2,timer_gethit,timer_die,timer_getattacked;
	public float  timeraddhealth,timerexplotion,timernumber,timer_fear,timer_clothstay;
	/// <summary>
	/// The soundplayed flags are one-shot latches: each lets a clip start once, until the code that
	/// owns it resets the latch.
	/// </summary>
	public bool chase_outrange1,chase_outrange2,back,transdown,transup,godown,goup,get_hit,add_health,expl,get_number,green_number10,green_number20,green_number40,yellow_number10,yellow_number20,yellow_number40,red_number10,red_number20,red_number40,back_fear,back_fearstay,get_cloth,back_clothstay,soundplayed,soundplayed2,soundplayed3,soundplayed4,add_die;
	public AudioSource brake_sound,laugh_sound,die_sound,addhealth_sound,bike_sound;
	/// <summary>
	/// Snapshots taken at the top of each Update. The y comparisons that pick the upper or lower
	/// lane read these pre-move values, while the distance checks read the live transform.position.
	/// </summary>
	Vector3 enemy_object,yao_object;
	enemy_event2 enemy_spritescript;
	Animator enemy_animator;
	SpriteRenderer enemy_sprite;
	bike_yao yao_script;
	all_navigator navigator_script;
	stage_sound backsound;

	void Start ()
	{
		// FindWithTag returns null when no active object carries the tag, and calling GetComponent
		// on that null throws, so each of these tags must exist in the scene when Start runs.
		enemy_spritescript = GameObject.FindWithTag ("enemy_sprite2").GetComponent<enemy_event2> ();
		enemy_animator = GameObject.FindWithTag ("enemy_sprite2").GetComponent<Animator> ();
		enemy_sprite = GameObject.FindWithTag ("enemy_sprite2").GetComponent<SpriteRenderer> ();
		yao_script = GameObject.FindWithTag ("yaoming").GetComponent<bike_yao> ();
		target = GameObject.FindWithTag ("yaoming").transform ;
		navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent<all_navigator> ();
		backsound = GameObject.FindWithTag("sound").GetComponent<stage_sound>();
	}

	void Update ()
	{
		// Lowers the background track while any effect clip plays and restores it afterwards; this
		// is re-evaluated every frame.
		if (laugh_sound.isPlaying || brake_sound.isPlaying || addhealth_sound.isPlaying || die_sound.isPlaying) 
		  {
			backsound.sound.volume = 0.2f;
		  } 
		else 
		  {
			backsound.sound.volume = 0.7f;  	
		  }

		enemy_object = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		yao_object = new Vector3 (target.position.x, target.position.y, target.position.z);

		// Moves toward a point x_towdist behind the target and y_towdist above it. For example,
		// target (10, 2) with x_towdist 1.5 and y_towdist 1 gives the aim point (8.5, 3).
		// Assigning the Vector2 result to position sets z to 0, which is why the next line
		// restores the lane depth.
		if (chase_outrange1 == true) 
		  {
			transform.position = Vector2.MoveTowards (transform.position, new Vector2 (target.position.x - x_towdist, yao_object.y + y_towdist), movespeed * Time.deltaTime);
			transform.position = new Vector3 (transform.position.x, transform.position.y, z_position1);	
	      }
	// Same as the upper lane, but aims y_towdist below the target and uses depth z_position2.
	if (chase_outrange2 == true) 
	      {
			transform.position = Vector2.MoveTowards (transform.position, new Vector2 (target.position.x - x_towdist, yao_object.y - y_towdist), movespeed * Time.deltaTime);
			transform.position = new Vector3 (transform.position.x, transform.position.y, z_position2);
		  }
		// The laugh plays once when the horizontal gap reaches maxdistance_xsound. The reset below
		// re-arms it only after the gap drops back under that distance, so it cannot repeat while
		// the enemy stays far away.
		if ((Mathf.Abs((target.position - transform.position).x)) >= maxdistance_xsound && soundplayed2 == false) 
		  {
			laugh_sound.Play ();
			soundplayed2 = true;
		  }
		if ((Mathf.Abs((target.position - transform.position).x)) < maxdistance_xsound) 
		  {
			soundplayed2 = false;
		  }
		// soundplayed4 guards the heal sound. It is re-armed only here, when the gap is under
		// maxdistance_xsound2, so a heal that starts far away is silent unless an earlier close
		// approach re-armed it.
		if ((Mathf.Abs((target.position - transform.position).x)) < maxdistance_xsound2) 
		  {
			soundplayed4 = false;
		  }

		/////////////////////////////////////////////////////            chase            ////////////////////////////////////////////////////
		if ((Mathf.Abs ((target.position - transform.position).x)) >= maxdistance_x) 
		  {
			if (yao_object.y <= enemy_object.y) 
			  {
				chase_outrange1 = true;
				chase_outrange2 = false;
			  }			
			if (yao_object.y > enemy_object.y) 
			  {
				chase_outrange1 = false;
				chase_outrange2 = true;
			  }
		   }
		// In range and alive, reacts to W/S keys or the target's up/down fields. Movement toward
		// the enemy's side snaps it onto the target's y ± y_towdist and sets increase_speed.
		// Movement away sets decrease_speed, letting the target pull ahead.
		if ((Mathf.Abs ((target.position - transform.position).x)) < maxdistance_x) 
		  {
			if (yao_object.y <= enemy_object.y && enemy_health > 0) 
			  {
				if (Input.GetKey (KeyCode.W) || Input.GetKeyDown (KeyCode.W) || yao_script.up == true) 
				  {
					// The snap only happens when the vertical gap is already under y_towdist. For
					// example, enemy above at 2.6 and target at 2.0 with y_towdist 1: the gap of
					// 0.6 < 1, so the enemy is placed at y 3.0.
					if ((Mathf.Abs ((target.position - transform.position).y)) < y_towdist) 
					  {
						movespeed = increase_speed;
						transform.position = new Vector3 (transform.position.x, target.position.y + y_towdist, z_position1);		
					  }
				  }
				if (Input.GetKey (KeyCode.S) || yao_script.down == true) 
				  {
					movespeed = decrease_speed;	
				  }	
			  }		
			if (yao_object.y > enemy_object.y && enemy_health > 0) 
			  {
				if (Input.GetKey (KeyCode.W) || yao_script.up == true) 
				  {
					movespeed = decrease_speed;
				  }
				if (Input.GetKey (KeyCode.S) || Input.GetKeyDown (KeyCode.S) || yao_script.down == true) 
				  {
					if ((Mathf.Abs ((target.position - transform.position).y)) < y_towdist) 
					  {
						movespeed = increase_speed;	
						transform.position = new Vector3 (transform.position.x, target.position.y - y_towdist, z_position2);		
					  }						
				 }
			  }			
		  } 

//////////////////////////////////////////////////////////////   TRANSITION /////////////////////////////////////////////////////////////////////////            

		if (transdown == true) 
		  {
			if (soundplayed == false) 
			  {
				brake_sound.Play ();
				soundplayed = true;
			  }
			timer_transdown += 1f;
			movespeed = decrease_speed; 
			transform.Translate (new Vector3 (-1, 0, 0) * speed_transition1 * Time.deltaTime);
			if (timer_transdown >= limit_timer1) 
			  {
				soundplayed = false;
				transdown = false;
				godown = true;
				timer_transdown = 0;
			  }	
		  }
		// Second phase: descends at speed_transition2 for limit_timer2 frames. Translate uses the
		// object's local axes, so a rotated object would move along its own down.
		if (godown == true) 
		  {
			timer_godown += 1f;
			movespeed = decrease_speed;
			transform.Translate (new Vector3 (0, -1, 0) * speed_transition2 * Time.deltaTime);
			if (timer_godown >= limit_timer2) 
			  {
				godown = false;
				timer_godown = 0f;	
			  }	
		  }
		// Mirror of transdown; after limit_timer1 frames it hands over to goup instead.
		if (transup == true) 
		  {
			if (soundplayed == false) 
			  {
				brake_sound.Play ();
				soundplayed = true;
			  }
			timer_transup += 1f;
			movespeed = decrease_speed; 
			transform.Translate (new Vector3 (-1, 0, 0) * speed_transition1 * Time.deltaTime);
			if (timer_transup >= limit_timer1) 
			 {
				soundplayed = false;
				transup = false;
				goup = true;
				timer_transup = 0;
			 }	
		  }
		// Rises at speed_transition2 for limit_timer2 frames, then ends the transition.
		if (goup == true) 
		  {
			timer_goup += 1f;
			movespeed = decrease_speed;
			transform.Translate (new Vector3 (0, 1, 0) * speed_transition2 * Time.deltaTime);
			if (timer_goup >= limit_timer2) 
			  {
				goup = false;
				timer_goup = 0f;	
			  }	
		  }

//////////////////////////////////////////////////////////////   TRANSITION /////////////////////////////////////////////////////////////////////////            

		if ((Mathf.Abs ((target.position - transform.position).x)) < maxdistance_x) 
		 {			
			if (yao_object.y <= enemy_object.y && (target.position.y > up_margin)) 
			  {
				transdown = true;	  
			  }			
			if (yao_object.y > enemy_object.y && (target.position.y < down_margin)) 
			  {
				transup = true;	
			  }
		 }
		// The first time trans_attack reaches 2, trans_attack2 goes 0→1 and the <2 branch
		// re-checks the margin and zeroes trans_attack, which ends the block. trans_attack2 then
		// stays at 1. On the next trigger it becomes 2, and the enemy backs off in -x at
		// movespeed_back2 for limit_timer6 frames while trans_attack is left untouched. On the
		// final frame trans_attack2 returns to 0, so the <2 check just below runs in that same
		// frame and zeroes trans_attack.
		if (trans_attack >= 2) 
		  {
			trans_attack2 = trans_attack2 + 1;
			if (yao_object.y <= enemy_object.y) 
			  {
				if (trans_attack2 >= 2) 
				   {
					if (soundplayed == false) 
					  {
						brake_sound.Play ();
						soundplayed = true;
					  }
					transdown = false;
					timer_back2 = timer_back2 + 1;
					transform.Translate (new Vector3 (-1, 0, 0) * movespeed_back2 * Time.deltaTime);
					if (timer_back2 >= limit_timer6) 
					   {
						timer_back2 = 0;
						trans_attack2 = 0;	
					   }
				   }
				if (trans_attack2 < 2) 
				   {
					// This branch cancels or starts the downward switch by comparing the target
					// against down_margin, not the up_margin used in the range check above.
					if (target.position.y > down_margin) 
					  {
						transdown = true;
					  } 
					else 
					  {
						transdown = false;							
					  }
					trans_attack = 0;
				   }
				}			
			if (yao_object.y > enemy_object.y) 
			   {
				if (trans_attack2 >= 2) 
				   {
					if (soundplayed == false) 
					  {
						brake_sound.Play ();
						soundplayed = true;
					  }
					transup = false;
					timer_back2 = timer_back2 + 1;
					transform.Translate (new Vector3 (-1, 0, 0) * movespeed_back2 * Time.deltaTime);
					if (timer_back2 >= limit_timer6) 
					   {
						timer_back2 = 0;
						trans_attack2 = 0;	
					   }
					}				
				if (trans_attack2 < 2) 
				   {
					// This branch compares the target against up_margin, not the down_margin used
					// in the range check above.
					if (target.position.y < up_margin) 
					  {
						transup = true;						
					  } 
					else 
					  {
						transup = false;							
					  }
					trans_attack = 0;
				   }
				}
			}
		// Retreats in -x at movespeed_back for limit_timer3 frames.
		if (back == true) 
		   {
			timer_back = timer_back + 1;
			transform.Translate (new Vector3 (-1, 0, 0) * movespeed_back * Time.deltaTime);
			if (timer_back >= limit_timer3) 
			    {
				back = false;	
				timer_back = 0;
			    }
		    }
		// Holds the hit animation for limit_timer4 frames and clears the strike bool while it
		// runs. The else branch keeps the hit bool false on every other frame.
		if (get_hit == true) 
		    {
			enemy_animator.SetBool ("enemy_strike_b", false);
			enemy_animator.SetBool ("enemy_get_hit", true);	
			timer_gethit = timer_gethit + 1;
			if (timer_gethit >= limit_timer4) 
			   {
				enemy_animator.SetBool("enemy_get_hit", false);
				get_hit = false;
				timer_gethit = 0;
			   }
		    } 
		else 
		    {
			enemy_animator.SetBool ("enemy_get_hit", false);
		    }

///////////////////////////////////////////////////////////    strike    ////////////////////////////////////////////////////
		if ((Mathf.Abs ((target.position - transform.position).x)) <= x_towdist) 
		   {
			if (yao_object.y <= enemy_object.y) 
			    {
				if (enemy_object.y <= (yao_object.y + 0.5f)) 
			     	{
					enemy_animator.SetBool ("enemy_strike_b", true);		
				    } 
				else 
				    {
					enemy_animator.SetBool ("enemy_strike_b", false);	
					}
			     }			
			if (yao_object.y > enemy_object.y) 
				{
				if (enemy_object.y > (yao_object.y - 0.6f)) 
		   			{
					enemy_animator.SetBool ("enemy_strike_b", true);		
				    } 
				else 
				    {
				    enemy_animator.SetBool ("enemy_strike_b", false);	
					}
			     }
		    } 
		 else 
		    {
			enemy_animator.SetBool ("enemy_strike_b", false);	
		    }
		// After two hits are counted in get_attacked, movespeed_back is zeroed and the enemy
		// retreats at movespeed_back3. Once the gap exceeds maxdistance_x2, it stops moving,
		// clears the counter and starts healing.
		if ((get_attacked >= 2) && enemy_health >= 0) 
		   {
			movespeed_back = 0f;
			transform.Translate (new Vector3 (-1, 0, 0) * movespeed_back3 * Time.deltaTime);
			if ((Mathf.Abs ((target.position - transform.position).x)) > maxdistance_x2) 
			   {
				movespeed = 0;
				movespeed_back3 = 0;
				timer_getattacked = 0;
				get_attacked = 0;
				add_health = true;
			   }	
		    }
		// Healing shows the particle, plays the sound if re-armed, and waits 120 frames before
		// adding 20 health. It then restores movespeed_back to 6 and movespeed_back3 to 7, which
		// the retreat above zeroed. For example, health 50 becomes 70, and 90 becomes 110 before
		// the clamp below cuts it to 100.
		if (add_health == true && enemy_health >0) 
		   {
			if (soundplayed4 == false) 
			  {
				addhealth_sound.Play ();
				soundplayed4 = true;
			  }
			addhealth_particle.SetActive (true);
			timeraddhealth = timeraddhealth + 1;
			if (timeraddhealth >= 120) 
			  {
				enemy_health = enemy_health + 20;
				movespeed = decrease_speed;
				movespeed_back = 6;
				movespeed_back3 = 7;
				timeraddhealth = 0; 
				add_health = false;
				addhealth_particle.SetActive (false);
			  }
		   }
		// Keeps health at or below 100 so the HP display, which matches exact values, finds the
		// full bar.
		if (enemy_health >= 100) 
		   {
			enemy_health = 100;
		   }
		// Fear retreat: while the target's yao_health is above 0, it clears every action flag,
		// popup and the explosion, keeps the lane depth, and backs off at movespeed_fear until the
		// gap passes maxdistance_x3. It then switches to back_fearstay. Flags raised earlier this
		// frame are cleared here, so they cannot move the enemy next frame.
		if (back_fear == true && enemy_health >=0 && yao_script.yao_health > 0) 
		  {
			enemy_animator.SetBool ("enemy_strike_b", false);
			enemy_animator.SetBool ("enemy_get_hit", false);
			enemy_animator.SetBool ("enemy_die", false);
				green_ten.SetActive(false); 
				green_twenty.SetActive(false);
				green_forty.SetActive(false);
				yellow_ten.SetActive(false);
				yellow_twenty.SetActive(false);
				yellow_forty.SetActive(false);
				red_ten.SetActive(false);
				red_twenty.SetActive(false);
				red_forty.SetActive(false);
			explotion.SetActive (false);
			chase_outrange1 = false;
			chase_outrange2 = false;
			back = false;
			transdown = false;
			transup = false;
			godown = false;
			goup = false;
			get_hit=false;
			expl =false;
			get_number = false;
			green_number10 = false;
			green_number20 = false;
			green_number40 = false;
			yellow_number10 = false;
			yellow_number20 = false;
			yellow_number40 = false;
			red_number10 = false;
			red_number20 = false;
			red_number40 = false;
			if (yao_object.y <= enemy_object.y) 
			  {
			  	transform.position = new Vector3 (transform.position.x,transform.position.y,z_position1);				
			  }
			if (yao_object.y > enemy_object.y) 
			  {
				transform.position = new Vector3 (transform.position.x,transform.position.y,z_position2);				
			  }
			transform.Translate (new Vector3 (-1, 0, 0) * movespeed_fear * Time.deltaTime);
			if ((Mathf.Abs ((target.position - transform.position).x)) > maxdistance_x3) 
			  {
				back_fear = false;
				back_fearstay = true;	
			  }
		  }
		// Holds for 460 frames. The chase flags raised by the range check are cleared again here,
		// so the chase step at the top of the next Update finds them false and the enemy does not
		// follow. When the count ends the block stops clearing them, and chasing resumes.
		if (back_fearstay == true) 
		{
			enemy_animator.SetBool ("enemy_strike_b", false);
			enemy_animator.SetBool ("enemy_get_hit", false);
			enemy_animator.SetBool ("enemy_die", false);
				green_ten.SetActive(false); 
				green_twenty.SetActive(false);
				green_forty.SetActive(false);
				yellow_ten.SetActive(false);
				yellow_twenty.SetActive(false);
				yellow_forty.SetActive(false);
				red_ten.SetActive(false);
				red_twenty.SetActive(false);
				red_forty.SetActive(false);
			explotion.SetActive (false);
			chase_outrange1 = false;
			chase_outrange2 = false;
			back = false;
			transdown = false;
			transup = false;
			godown = false;
			goup = false;
			get_hit=false;
			expl =false;
			get_number = false;
			green_number10 = false;
			green_number20 = false;
			green_number40 = false;
			yellow_number10 = false;
			yellow_number20 = false;
			yellow_number40 = false;
			red_number10 = false;
			red_number20 = false;
			red_number40 = false;
			if (yao_object.y <= enemy_object.y) 
			  {
				transform.position = new Vector3 (transform.position.x,transform.position.y,z_position1);				
			  }
			if (yao_object.y > enemy_object.y) 
			  {
				transform.position = new Vector3 (transform.position.x,transform.position.y,z_position2);				
			  }
			transform.position = new Vector3 (transform.position.x,transform.position.y,transform.position.z);			
			timer_fear++;
			if (timer_fear >= 460f) 
			  {
				addhealth_particle.SetActive(false);
				back_fearstay = false;
				timer_fear = 0f;
			  }
		}

		// Same retreat as back_fear, but it ends at maxdistance_x4 and hands over to
		// back_clothstay.
		if (get_cloth == true && enemy_health >=0 && yao_script.yao_health > 0) 
		{
			enemy_animator.SetBool ("enemy_strike_b", false);
			enemy_animator.SetBool ("enemy_get_hit", false);
			enemy_animator.SetBool ("enemy_die", false);
				green_ten.SetActive(false); 
				green_twenty.SetActive(false);
				green_forty.SetActive(false);
				yellow_ten.SetActive(false);
				yellow_twenty.SetActive(false);
				yellow_forty.SetActive(false);
				red_ten.SetActive(false);
				red_twenty.SetActive(false);
				red_forty.SetActive(false);
			explotion.SetActive (false);
			chase_outrange1 = false;
			chase_outrange2 = false;
			back = false;
			transdown = false;
			transup = false;
			godown = false;
			goup = false;
			get_hit=false;
			expl =false;
			get_number = false;
			green_number10 = false;
			green_number20 = false;
			green_number40 = false;
			yellow_number10 = false;
			yellow_number20 = false;
			yellow_number40 = false;
			red_number10 = false;
			red_number20 = false;
			red_number40 = false;
			if (yao_object.y <= enemy_object.y) 
			  {
				transform.position = new Vector3 (transform.position.x,transform.position.y,z_position1);				
			  }
			if (yao_object.y > enemy_object.y) 
			  {
				transform.position = new Vector3 (transform.position.x,transform.position.y,z_position2);				
			  }
			transform.Translate (new Vector3 (-1, 0, 0) * movespeed_fear * Time.deltaTime);
			if ((Mathf.Abs ((target.position - transform.position).x)) > maxdistance_x4) 
			  {
				get_cloth = false;
				back_clothstay = true;	
			  }
		}
		// Same hold as back_fearstay, but it lasts only 50 frames.
		if (back_clothstay == true) 
		{
			enemy_animator.SetBool ("enemy_strike_b", false);
			enemy_animator.SetBool ("enemy_get_hit", false);
			enemy_animator.SetBool ("enemy_die", false);
				green_ten.SetActive(false); 
				green_twenty.SetActive(false);
				green_forty.SetActive(false);
				yellow_ten.SetActive(false);
				yellow_twenty.SetActive(false);
				yellow_forty.SetActive(false);
				red_ten.SetActive(false);
				red_twenty.SetActive(false);
				red_forty.SetActive(false);
			explotion.SetActive (false);
			chase_outrange1 = false;
			chase_outrange2 = false;
			back = false;
			transdown = false;
			transup = false;
			godown = false;
			goup = false;
			get_hit=false;
			expl =false;
			get_number = false;
			green_number10 = false;
			green_number20 = false;
			green_number40 = false;
			yellow_number10 = false;
			yellow_number20 = false;
			yellow_number40 = false;
			red_number10 = false;
			red_number20 = false;
			red_number40 = false;
			if (yao_object.y <= enemy_object.y) 
			{
				transform.position = new Vector3 (transform.position.x,transform.position.y,z_position1);				
			}
			if (yao_object.y > enemy_object.y) 
			{
				transform.position = new Vector3 (transform.position.x,transform.position.y,z_position2);				
			}
			transform.position = new Vector3 (transform.position.x,transform.position.y,transform.position.z);			
			timer_clothstay++;
			if (timer_clothstay >= 50f) 
			{
				addhealth_particle.SetActive(false);
				back_clothstay = false;
				timer_clothstay = 0f;
			}
		}

		// Death runs every frame once health reaches 0 or below. The add_die latch keeps
		// navigator_script.enemy_die from being incremented more than once, and soundplayed3 does
		// the same for the die sound.
		if (enemy_health <= 0) 
		{
			if (add_die == false) 
			  {
				navigator_script.enemy_die = navigator_script.enemy_die +1;
				add_die = true;
			  }
			bike_sound.Stop ();
			laugh_sound.Stop ();
			if (yao_object.y <= enemy_object.y) 
			  {
				transform.position = new Vector3 (transform.position.x,transform.position.y,z_position1);				
			  }
			if (yao_object.y > enemy_object.y) 
			  {
				transform.position = new Vector3 (transform.position.x,transform.position.y,z_position2);				
			  }
			addhealth_particle.SetActive (true);
			enemy_health = 0;
			chase_outrange1 = false;
			chase_outrange2 = false;
			back = false;
			transdown = false;
			transup = false;
			godown = false;
			goup = false;
			get_hit=false;
			green_aim1.SetActive (false);
			green_aim2.SetActive (false);
			red_aim1.SetActive (false);
			red_aim2.SetActive (false);
			if (soundplayed3 == false) 
			{
				die_sound.Play ();
				soundplayed3 = true;
			}
			enemy_animator.SetBool ("enemy_die", true);
			enemy_animator.SetBool ("enemy_get_hit", false);
			timer_die = timer_die + 1;
			// After limit_timer5 frames this disables the collider, this component and the sprite.
			// Disabling the component stops later Updates, but the rest of this call still runs,
			// so the HP block at the end hides health0 in this same frame.
			if (timer_die >= limit_timer5) 
			{
				addhealth_particle.SetActive (false);
				GetComponent<BoxCollider2D> ().enabled = false;
				GetComponent<enemy_ai2> ().enabled = false;
				enemy_sprite.enabled = false;
			}	
		}
		// Shows the explosion object for 45 frames, then hides it and clears expl.
		if (expl == true) 
		   {
			explotion.SetActive (true);
			timerexplotion = timerexplotion + 1;
			if (timerexplotion >= 45f) 
			   {
				timerexplotion = 0f;
				explotion.SetActive (false);
				expl = false;
			   }
		   }

//////////////////////////////////////////////////////////   number animation    ////////////////////////////////////////////////////////

		if (get_number == true && enemy_spritescript.hit_value == 10 && (enemy_health > 60 && enemy_health <= 100))
		  {
			green_number10 = true;
		  } 
		else 
		  {
			green_number10 = false;
			green_ten.SetActive (false);			
		  }	
		if (get_number == true && enemy_spritescript.hit_value == 20 && (enemy_health > 60 && enemy_health <= 100)) 
		  {
			green_number20 = true;
		  } 
		else 
		  {
			green_number20 = false;
			green_twenty.SetActive (false);			
		  }	
		if (get_number == true && enemy_spritescript.hit_value == 40 && (enemy_health > 60 && enemy_health <= 100)) 
		  {
			green_number40 = true;
		  } 
		else 
		  {
			green_number40 = false;
			green_forty.SetActive (false);			
		   }
		// All nine popups share timernumber. When one reaches 30 frames it clears get_number, so
		// on the next frame every selector fails and every popup is hidden.
		if (green_number10 == true) 
		  {
			green_ten.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) 
			 {
				green_ten.SetActive (false);
				timernumber = 0f;
				get_number = false;
				green_number10 = false;
			 }	
		  }		
		if (green_number20 == true) 
		  {
			green_twenty.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) 
			  {
				green_twenty.SetActive (false);
				timernumber = 0f;
				get_number = false;
				green_number20 = false;
			  }	 
		  }		
		if (green_number40 == true) 
		  {
			green_forty.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) 
			  {
				green_forty.SetActive (false);
				timernumber = 0f;
				get_number = false;
				green_number40 = false;
			  }	 
		  }	


		// Yellow band, for health above 20 up to 60.
		if (get_number == true && enemy_spritescript.hit_value == 10 && (enemy_health > 20 && enemy_health <= 60)) 
		  {
			yellow_number10 = true;
		  } 
		else 
		  {
			yellow_number10 = false;
			yellow_ten.SetActive (false);			
		  }	
		if (get_number == true && enemy_spritescript.hit_value == 20 && (enemy_health > 20 && enemy_health <= 60)) 
		  {
			yellow_number20 = true;
		  } 
		else 
		  {
			yellow_number20 = false;
			yellow_twenty.SetActive (false);			
		  }	
		if (get_number == true && enemy_spritescript.hit_value == 40 && (enemy_health > 20 && enemy_health <= 60)) 
		  {
			yellow_number40 = true;
		  } 
		else 
		  {
			yellow_number40 = false;
			yellow_forty.SetActive (false);			
		  }	
		if (yellow_number10 == true) 
		  {
			yellow_ten.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) 
			  {
				yellow_ten.SetActive (false);
				timernumber = 0f;
				get_number = false;
				yellow_number10 = false;
			  }	
		  }		
		if (yellow_number20 == true) 
		  {
			yellow_twenty.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) 
			  {
				yellow_twenty.SetActive (false);
				timernumber = 0f;
				get_number = false;
				yellow_number20 = false;
			  }	 
		  }		
		if (yellow_number40 == true) 
		  {
			yellow_forty.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) 
			  {
				yellow_forty.SetActive (false);
				timernumber = 0f;
				get_number = false;
				yellow_number40 = false;
			  }	 
		  }	

		// Red band, for health from 0 to 20 inclusive.
		if (get_number == true && enemy_spritescript.hit_value == 10 && (enemy_health >= 0 && enemy_health <= 20)) 
		  {
			red_number10 = true;
		  } 
		else 
		  {
			red_number10 = false;
			red_ten.SetActive (false);			
		  }	
		if (get_number == true && enemy_spritescript.hit_value == 20 && (enemy_health >= 0 && enemy_health <= 20)) 
		  {
			red_number20 = true;
		  } 
		else 
		  {
			red_number20 = false;
			red_twenty.SetActive (false);			
		  }	
		if (get_number == true && enemy_spritescript.hit_value == 40 && (enemy_health >= 0 && enemy_health <= 20)) 
		  {
			red_number40 = true;
		  } 
		else 
		  {
			red_number40 = false;
			red_forty.SetActive (false);			
		  }
		if (red_number10 == true) 
		  {
			red_ten.SetActive (true);
			timernumber = timernumber + 1;
   			if (timernumber >= 30f) 
			  { 
				red_ten.SetActive (false);
				timernumber = 0f;
				get_number = false;
				red_number10 = false;
			  }	
		  }		
		if (red_number20 == true) 
		  {
			red_twenty.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) 
			  {
				red_twenty.SetActive (false);
				timernumber = 0f;
				get_number = false;
				red_number20 = false;
			  }	 
		  }		
		if (red_number40 == true) 
		  {
			red_forty.SetActive (true);
			timernumber = timernumber + 1;
   			if (timernumber >= 30f) 
			  {
				red_forty.SetActive (false);
				timernumber = 0f;
				get_number = false;
				red_number40 = false;
			  }	 
		  }

//////////////////////////////////////////////////////////   HP DISPLAY   ////////////////////////////////////////////////////////

			   if (enemy_health == 100)
							  { 
							health100.SetActive(true);
							health90.SetActive(false);      
							health80.SetActive(false);      
							health70.SetActive(false);
							health60.SetActive(false);      
							health50.SetActive(false);      
							health40.SetActive(false);
							health30.SetActive(false);      
							health20.SetActive(false);      
							health10.SetActive(false);
							health0.SetActive(false);       
			   } 
		   if (enemy_health == 90) 
		   {
							health100.SetActive(false);     
							health90.SetActive(true);       
							health80.SetActive(false);      
							health70.SetActive(false);
							health60.SetActive(false);      
							health50.SetActive(false);      
							health40.SetActive(false);
							health30.SetActive(false);      
							health20.SetActive(false);      
							health10.SetActive(false);
							health0.SetActive(false);       
							
		    }
		   if (enemy_health == 80) 
		    {
							health100.SetActive(false);     
							health90.SetActive(false);      
							health80.SetActive(true);       
							health70.SetActive(false);
							health60.SetActive(false);      
							health50.SetActive(false);      
							health40.SetActive(false);
							health30.SetActive(false);      
							health20.SetActive(false);      
							health10.SetActive(false);
							health0.SetActive(false);    
				}

		   if (enemy_health == 70) 
		    {
							health100.SetActive(false);         
							health90.SetActive(false);          
							health80.SetActive(false);          
							health70.SetActive (true);          
							health60.SetActive(false);          
							health50.SetActive(false);          
							health40.SetActive(false); 
							health30.SetActive(false);          
							health20.SetActive(false);          
							health10.SetActive(false);
							health0.SetActive(false);  
			}
			 if (enemy_health == 60) 
			   {
							health100.SetActive(false);         
							health90.SetActive(false);          
							health80.SetActive(false); 
							health70.SetActive(false);           
							health60.SetActive(true);           
							health50.SetActive(false);          
							health40.SetActive(false); 
							health30.SetActive(false);          
							health20.SetActive(false);          
							health10.SetActive(false);
							health0.SetActive(false);
			   }
		   if (enemy_health == 50) 
			{
							health100.SetActive(false);         
							health90.SetActive(false);          
							health80.SetActive(false); 
							health70.SetActive(false); 
							health60.SetActive(false);          
							health50.SetActive(true);           
							health40.SetActive(false); 
							health30.SetActive(false);          
							health20.SetActive(false);          
							health10.SetActive(false);
							health0.SetActive(false);  
			}
			if (enemy_health == 40) 
			{
							health100.SetActive(false);         
							health90.SetActive(false);          
							health80.SetActive(false); 
							health70.SetActive(false); 
							health60.SetActive(false);
							health50.SetActive(false);          
							health40.SetActive(true);
							health30.SetActive(false);          
							health20.SetActive(false);          
							health10.SetActive(false);
							health0.SetActive(false);  
			}
			 if (enemy_health == 30) 
			 {
							health100.SetActive(false);         
							health90.SetActive(false);          
							health80.SetActive(false); 
							health70.SetActive(false); 
							health60.SetActive(false);
							health50.SetActive(false);          
							health40.SetActive(false);
							health30.SetActive(true);          
							health20.SetActive(false);          
							health10.SetActive(false);
							health0.SetActive(false);  
			 	}
		   if (enemy_health == 20) 
			{
							health100.SetActive(false);         
							health90.SetActive(false);          
							health80.SetActive(false); 
							health70.SetActive(false); 
							health60.SetActive(false);
							health50.SetActive(false);          
							health40.SetActive(false);
							health30.SetActive(false);          
							health20.SetActive(true);          
							health10.SetActive(false);
							health0.SetActive(false);  
			}
		   if (enemy_health == 10) 
			{
							health100.SetActive(false);         
							health90.SetActive(false);          
							health80.SetActive(false); 
							health70.SetActive(false); 
							health60.SetActive(false);
							health50.SetActive(false);          
							health40.SetActive(false);
							health30.SetActive(false);          
							health20.SetActive(false);          
							health10.SetActive(true);          
							health0.SetActive(false);  
			}

		   // Shows the empty bar during the death countdown, then hides all bars once timer_die
		   // reaches limit_timer5.
		   if (enemy_health <= 0 && timer_die < limit_timer5) 
			{
							health100.SetActive(false);         
							health90.SetActive(false);          
							health80.SetActive(false); 
							health70.SetActive(false); 
							health60.SetActive(false);
							health50.SetActive(false);          
							health40.SetActive(false);
							health30.SetActive(false);          
							health20.SetActive(false);          
							health10.SetActive(false);          
							health0.SetActive(true);  
			}

		   if (enemy_health <= 0 && timer_die >= limit_timer5) 
			{
							health100.SetActive(false);         
							health90.SetActive(false);          
							health80.SetActive(false); 
							health70.SetActive(false); 
							health60.SetActive(false);
							health50.SetActive(false);          
							health40.SetActive(false);
							health30.SetActive(false);          
							health20.SetActive(false);          
							health10.SetActive(false);          
							health0.SetActive(false);  
			}
	}


}
