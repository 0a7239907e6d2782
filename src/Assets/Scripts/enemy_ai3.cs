/*
 * Drives one enemy that chases a target found by tag, riding in an upper or lower lane beside it
 * and hitting it at close range. All logic runs in Update as a fixed sequence of phases, each
 * switched by public bool flags and advanced by counters that add 1 per Update call, so every
 * duration is a number of frames rather than seconds. Phases hand off to each other through these
 * shared flags. This class only clears some flags, such as back_fear, get_cloth, expl, get_number
 * and get_hit, so they start from outside the class or from Inspector values. Counters raised the
 * same way include get_attacked and trans_attack. Later phases such as fear, cloth and death clear
 * the flags of earlier ones, so the last block to run in a frame wins.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Most public fields are tuning values or phase state. Because they are public, the Inspector can
/// preset any flag or timer before the first frame.
/// </summary>
public class enemy_ai3 : MonoBehaviour {
	/// <summary>
	/// Start overwrites this with the transform of the object tagged yaoming, so any Inspector
	/// value is replaced.
	/// </summary>
	public Transform target;
	/// <summary>
	/// Shown while expl is true, then hidden after 45 frames.
	/// </summary>
	public GameObject explotion;		//爆炸動畫
	/// <summary>
	/// The health-bar images from health100 to health0 form one set; the block at the end of Update
	/// enables only the image matching enemy_health, and only when the value is an exact multiple
	/// of 10.
	/// </summary>
	public GameObject health100;		//100血量圖像
	public GameObject health90;			//90血量圖像
	public GameObject health80;			//80血量圖像
	public GameObject health70;			//70血量圖像
	public GameObject health60;
	public GameObject health50;
	public GameObject health40;
	public GameObject health30;			//30血量圖像
	public GameObject health20;			//20血量圖像
	public GameObject health10;			//10血量圖像
	public GameObject health0;			//0血量圖像
	/// <summary>
	/// The nine popup images are grouped by colour band of the health left: green for 61 to 100,
	/// yellow for 21 to 60, red for 0 to 20. Within each band, one image each for hits of 10, 20
	/// and 40.
	/// </summary>
	public GameObject green_ten;		//扣10血量後的綠色數字圖像
	public GameObject green_twenty;		//扣20血量後的綠色數字圖像
	public GameObject green_forty;		//扣40血量後的綠色數字圖像
	public GameObject yellow_ten;		//黃色數字圖像
	public GameObject yellow_twenty;	//黃色數字圖像
	public GameObject yellow_forty;		//黃色數字圖像
	public GameObject red_ten;			//紅色數字圖像
	public GameObject red_twenty;		//紅色數字圖像
	public GameObject red_forty;		//紅色數字圖像
	/// <summary>
	/// Enabled while healing and for the whole death phase; the fear-stay and cloth-stay phases
	/// also switch it off when they end.
	/// </summary>
	public GameObject addhealth_particle;//吃到布棒加血效果
	/// <summary>
	/// The four aim objects are only ever hidden here, when the enemy dies.
	/// </summary>
	public GameObject green_aim1;
	public GameObject green_aim2;
	public GameObject red_aim1;
	public GameObject red_aim2;

	/// <summary>
	/// Raised by 20 when healing ends, capped at 100 in every frame and clamped to 0 on death. The
	/// bar only changes when the value lands on a multiple of 10.
	/// </summary>
	public int enemy_health = 100;		//enemy_health的預設值是100
	/// <summary>
	/// Leftward speed shared by the fear retreat and the cloth retreat.
	/// </summary>
	public float movespeed_fear;
	/// <summary>
	/// Horizontal gap that splits behaviour. At or beyond it the enemy picks a chase lane; below it
	/// the input-driven speed changes and the lane-switch triggers apply.
	/// </summary>
	public float maxdistance_x;		//與藥明x距離
	/// <summary>
	/// maxdistance_x2 ends the retreat after being attacked, maxdistance_x3 ends the fear retreat,
	/// and maxdistance_x4 ends the cloth retreat; each compares against the absolute x gap.
	/// </summary>
	public float maxdistance_x2;
	public float maxdistance_x3;
	public float maxdistance_x4;

	/// <summary>
	/// A gap at or past maxdistance_xsound plays the laugh once; a gap below maxdistance_xsound2
	/// re-arms the heal sound.
	/// </summary>
	public float maxdistance_xsound;
	public float maxdistance_xsound2;
	/// <summary>
	/// The chase point sits this far behind the target in x. The same value is the strike range.
	/// </summary>
	public float x_towdist;			//決定y軸位移後於藥明的x軸距離
	/// <summary>
	/// Lane offset above or below the target. It is also the largest y gap for which a key press
	/// snaps the enemy into lane.
	/// </summary>
	public float y_towdist;			//敵人與藥明的y軸距離
	/// <summary>
	/// These bounds on the target's y trigger a lane switch. The trans_attack block reads them with
	/// swapped roles: down_margin for the upper lane and up_margin for the lower lane.
	/// </summary>
	public float up_margin;			//決定敵人在上半S型還是下半S型
	public float down_margin;

	/// <summary>
	/// Chase speed for MoveTowards. Set to increase_speed or decrease_speed by input and lane
	/// switches, and set to 0 after the attacked retreat until healing restores decrease_speed.
	/// </summary>
	public float movespeed;
	public float decrease_speed;
	public float increase_speed;
	/// <summary>
	/// movespeed_back drives the back phase, movespeed_back2 the trans_attack retreat and
	/// movespeed_back3 the attacked retreat. The attacked phase zeroes movespeed_back and
	/// movespeed_back3, and healing sets them to 6 and 7.
	/// </summary>
	public float movespeed_back;
	public float movespeed_back2;
	public float movespeed_back3;
	/// <summary>
	/// speed_transition1 is the leftward drift while a lane switch starts; speed_transition2 is the
	/// vertical speed while the enemy moves across lanes.
	/// </summary>
	public float speed_transition1;		//向下S位移速率
	public float speed_transition2;		//變換單元位移速度

	/// <summary>
	/// Frame limits: limit_timer1 for the drift, limit_timer2 for the vertical move, limit_timer3
	/// for back, limit_timer4 for the hit animation, limit_timer5 before the dead enemy is switched
	/// off, and limit_timer6 for the trans_attack retreat.
	/// </summary>
	public float limit_timer1;			//向下S型的時間
	public float limit_timer2;			//變換單元的時間
	public float limit_timer3;
	public float limit_timer4;
	public float limit_timer5;			//角色死亡時間
	public float limit_timer6;
	public float limit_timer7;

	/// <summary>
	/// These counters climb by 1 per Update while their phase flag is set, and go back to 0 when
	/// the phase ends.
	/// </summary>
	public float timer_transdown;
	public float timer_transup;
	public float timer_godown;
	public float timer_goup;

	public float timer_back;
	public float timer_back2;

	public float timer_gethit;
	public float timer_die;
	public float timer_getattacked;
	public float timeraddhealth;		//增加血量的時間
	public float timerexplotion;//爆炸物圖片停留時間
	/// <summary>
	/// One counter shared by all nine number popups. The colour bands do not overlap and a hit
	/// value matches only one size, so at most one popup runs at a time.
	/// </summary>
	public float timernumber;
	public float timer_fear;
	public float timer_clothstay;

	/// <summary>
	/// z depth for the upper lane (target at or below the enemy) and the lower lane (target above).
	/// It is re-applied wherever the lane is chosen.
	/// </summary>
	public int z_position1;
	public int z_position2;
	/// <summary>
	/// When trans_attack reaches 2, the block after the lane triggers runs. trans_attack2 counts
	/// how many Update calls that block has seen, which picks between re-checking lanes and a
	/// retreat.
	/// </summary>
	public int trans_attack;
	public int trans_attack2;
	/// <summary>
	/// Once this reaches 2, the enemy retreats, then heals.
	/// </summary>
	public int get_attacked;		//接觸藥明後被秒數計算
	/// <summary>
	/// When the gap is at or past maxdistance_x, exactly one of these is true, picked by the
	/// target's y against the enemy's.
	/// </summary>
	public bool chase_outrange1;
	public bool chase_outrange2;
	public bool back;
	public bool transdown;
	public bool transup;
	public bool godown;
	public bool goup;
	public bool get_hit;
	public bool add_health;
	/// <summary>
	/// Set elsewhere to show the explosion image for 45 frames.
	/// </summary>
	public bool expl;//爆炸陣列判斷符
	/// <summary>
	/// Popup request: combined with the hit_value of enemy_event3 and the current health band, it
	/// picks which image to show. Any popup clears it when it ends.
	/// </summary>
	public bool get_number;//數字陣列判斷符
	public bool green_number10;//綠色數字扣血量
	public bool green_number20;//綠色數字扣血量
	public bool green_number40;//綠色數字扣血量
	public bool yellow_number10;//黃色數字扣血量
	public bool yellow_number20;//黃色數字扣血量
	public bool yellow_number40;//黃色數字扣血量
	public bool red_number10;//紅色數字扣血量
	public bool red_number20;//紅色數字扣血量
	public bool red_number40;//紅色數字扣血量
	/// <summary>
	/// back_fear is the retreat phase and back_fearstay the hold that follows; each clears popups
	/// and movement flags on every frame it runs.
	/// </summary>
	public bool back_fear;//碰到恐懼物
	public bool back_fearstay;
	public bool get_cloth;
	public bool back_clothstay;
	/// <summary>
	/// Shared guard so the brake sound plays once per lane-switch drift or trans_attack retreat;
	/// the drift clears it on finishing, and nothing else here does.
	/// </summary>
	public bool soundplayed;
	/// <summary>
	/// soundplayed2 guards the laugh, soundplayed3 the death sound and soundplayed4 the heal sound.
	/// </summary>
	public bool soundplayed2;
	public bool soundplayed3;
	public bool soundplayed4;
	/// <summary>
	/// Makes sure the death count on all_navigator goes up only once, even though the death block
	/// runs on every frame while health is 0.
	/// </summary>
	public bool add_die;

	/// <summary>
	/// While any of the laugh, brake, heal or die sounds plays, the stage music volume drops from
	/// 0.7 to 0.2.
	/// </summary>
	public AudioSource brake_sound;
	public AudioSource laugh_sound;
	public AudioSource die_sound;
	public AudioSource addhealth_sound;
	public AudioSource bike_sound;

	/// <summary>
	/// Positions saved at the top of each Update. Later lane checks compare these snapshots, not
	/// the positions after this frame's moves.
	/// </summary>
	Vector3 enemy_object;
	Vector3 yao_object;

	/// <summary>
	/// Filled in Start by tag lookups; Update uses them without null checks.
	/// </summary>
	private 	enemy_event3  	enemy_spritescript;
	private 	Animator		enemy_animator;
	private 	SpriteRenderer	enemy_sprite;
	private 	bike_yao		yao_script;
	private 	all_navigator	navigator_script;
	private 	stage_sound		backsound;

	/// <summary>
	/// Each lookup uses FindWithTag, which returns null when no active object has the tag; the
	/// chained call would then throw a NullReferenceException.
	/// </summary>
	void Start () {
		enemy_spritescript = GameObject.FindWithTag("enemy_sprite3").GetComponent<enemy_event3> ();
		enemy_animator = GameObject.FindWithTag ("enemy_sprite3").GetComponent<Animator> ();
		enemy_sprite = GameObject.FindWithTag ("enemy_sprite3").GetComponent<SpriteRenderer> ();
		yao_script = GameObject.FindWithTag ("yaoming").GetComponent<bike_yao>();
		target = GameObject.FindWithTag ("yaoming").transform;
		navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent<all_navigator> ();
		backsound = GameObject.FindWithTag ("sound").GetComponent<stage_sound>();
	}


	/// <summary>
	/// Blocks run in a fixed order. A flag set late in one frame, such as a lane trigger, takes
	/// effect in the next frame, and the death and popup blocks can clear what earlier blocks did.
	/// </summary>
	void Update () {

		if(laugh_sound.isPlaying || brake_sound.isPlaying || addhealth_sound.isPlaying || die_sound.isPlaying){
			backsound.sound.volume = 0.2f;
		}
		else{
			backsound.sound.volume = 0.7f;
		}

		///////////////////////////////////////////////////////////////////////紀錄敵人位置
		enemy_object = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
		// Both snapshots are copies, so they stay fixed while transform.position changes below.
		yao_object = new Vector3(target.position.x,target.position.y,target.position.z);

		///////////////////////////////////////////////////////////////////////追隨藥明
		if(chase_outrange1){
			// Assigning a Vector2 result to position sets z to 0, so the next line restores the
			// lane depth. Example: target at (10, 2), x_towdist 3, y_towdist 1.5 gives a chase
			// point of (7, 3.5).
			this.transform.position=Vector2.MoveTowards(this.transform.position, new Vector2(target.position.x - x_towdist,yao_object.y + y_towdist),movespeed*Time.deltaTime);
			this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position1);
		}
		if(chase_outrange2){
			// Lower-lane twin: the chase point sits y_towdist below the target and uses
			// z_position2.
			this.transform.position=Vector2.MoveTowards(this.transform.position, new Vector2(target.position.x - x_towdist,yao_object.y - y_towdist),movespeed*Time.deltaTime);
			this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position2);
		}

		///////////////////////////////////////////////////////////////////////笑聲
		if(Mathf.Abs((target.position-this.transform.position).x)>=maxdistance_xsound && soundplayed2 == false){
			// Plays once each time the gap reaches maxdistance_xsound; the check below re-arms it
			// only after the gap shrinks again.
			laugh_sound.Play ();
			soundplayed2 = true;
		}

		if(Mathf.Abs((target.position-this.transform.position).x)<maxdistance_xsound){
			soundplayed2 = false;
		}

		if(Mathf.Abs((target.position-this.transform.position).x)<maxdistance_xsound2){
			// Re-arms the heal sound once the enemy is close again, so each heal after a retreat
			// can play it.
			soundplayed4 = false;
		}

		if(Mathf.Abs((target.position-this.transform.position).x)>=maxdistance_x){
			// If both y values are equal, the upper lane is chosen.
			if(yao_object.y <= enemy_object.y){
				chase_outrange1 = true;
				chase_outrange2 = false;
			}
			if(yao_object.y > enemy_object.y){
				chase_outrange2 = true;
				chase_outrange1 = false;
			}
		}
	
		if(Mathf.Abs((target.position-this.transform.position).x)<maxdistance_x){
			// Target at or below the enemy, so the enemy is in the upper lane. Moving up (W or
			// yao_script.up) closes in, and moving down slows the chase. GetKey already covers the
			// frames where GetKeyDown is true.
			if(yao_object.y <= enemy_object.y && enemy_health > 0){
				if(Input.GetKey(KeyCode.W) || Input.GetKeyDown(KeyCode.W) || yao_script.up){

					// Snap only when the y gap is under the lane offset. Example: y_towdist 1.5,
					// target y 2, enemy y 3 gives a gap of 1 < 1.5, so the enemy jumps to y 3.5
					// and speeds up.
					if(Mathf.Abs((target.position-this.transform.position).y) < y_towdist){
						movespeed = increase_speed;
						this.transform.position = new Vector3 (transform.position.x, target.position.y + y_towdist, z_position1);
					}
				}
				if(Input.GetKey(KeyCode.S) || yao_script.down){
					movespeed = decrease_speed;
				}
			}
			// Mirror for the lower lane, where moving down closes in and moving up slows the
			// chase.
			if(yao_object.y > enemy_object.y && enemy_health > 0){
				if(Input.GetKey(KeyCode.W) || yao_script.up){
					movespeed = decrease_speed;
				}
				if(Input.GetKey(KeyCode.S) || Input.GetKeyDown(KeyCode.S) || yao_script.down){

					if(Mathf.Abs((target.position-this.transform.position).y) < y_towdist){
						movespeed = increase_speed;
						this.transform.position = new Vector3 (transform.position.x, target.position.y - y_towdist, z_position2);
					}
				}
			}
		}

		///////////////////////////////////////////////////////////////////變換單元動畫
		if (transdown){
			// Lane switch, first stage: brake sound, slow chase speed and drift left for
			// limit_timer1 frames, then hand off to godown. transup works the same way, but hands
			// off to goup.
			if(!soundplayed){
				brake_sound.Play ();
				soundplayed = true;
			}

			timer_transdown = timer_transdown + 1;
			movespeed = decrease_speed;
			transform.Translate (new Vector3 (-1, 0, 0) * speed_transition1 * Time.deltaTime);

			// Clearing soundplayed here lets the next lane switch play the brake sound again.
			if (timer_transdown >= limit_timer1) {
				soundplayed = false;
				transdown = false;
				godown = true;
				timer_transdown = 0.0f;
			}
		}

		// Second stage: move down at speed_transition2 for limit_timer2 frames. The chase lerp in
		// the next frames still pulls toward the lane point.
		if (godown) {
			timer_godown = timer_godown + 1;
			movespeed = decrease_speed;
			transform.Translate (new Vector3 (0, -1, 0) * speed_transition2 * Time.deltaTime);

			if (timer_godown >= limit_timer2) {
				godown = false;
				timer_godown = 0.0f;
			}
		}

		// Mirror of transdown, used to leave the lower lane.
		if (transup) {
			if(!soundplayed){
				brake_sound.Play ();
				soundplayed = true;
			}

			timer_transup = timer_transup + 1;
			movespeed = decrease_speed;
			transform.Translate (new Vector3 (-1, 0, 0) * speed_transition1 * Time.deltaTime);

			if (timer_transup >= limit_timer1) {
				soundplayed = false;
				transup = false;
				goup = true;
				timer_transup = 0.0f;
			}
		}

		// Moves up for limit_timer2 frames, mirroring godown.
		if(goup){
			timer_goup = timer_goup + 1;
			movespeed = decrease_speed;
			transform.Translate (new Vector3 (0, 1, 0) * speed_transition2 * Time.deltaTime);

			if (timer_goup >= limit_timer2) {
				goup = false;
				timer_goup = 0.0f;
			}
		}

		///////////////////////////////////////////////////////////////////設定限制
		if(Mathf.Abs((target.position-this.transform.position).x)<maxdistance_x){
			// Lane-switch triggers. An upper-lane enemy starts transdown when the target rises
			// above up_margin; a lower-lane enemy starts transup when the target drops below
			// down_margin. The flag is set again on each frame the condition holds.
			if(yao_object.y <= enemy_object.y ){
				if(target.position.y > up_margin){		//設定半S型的上半區
					transdown = true;
				}
			}
			if(yao_object.y > enemy_object.y){		//設定半S型的下半區
				if (target.position.y < down_margin){
					transup = true;
				}
			}
		}

		////////////////////////////////////////////////////////////////
		if(trans_attack >= 2){
			// trans_attack2 goes up before the lane check. The first time trans_attack reaches 2,
			// trans_attack2 becomes 1, the lanes are only re-checked, and trans_attack goes back
			// to 0. The next time it becomes 2, the retreat runs, and it keeps counting until
			// timer_back2 reaches limit_timer6.
			trans_attack2 = trans_attack2 + 1;
			if(yao_object.y <= enemy_object.y ){
				if(trans_attack2 >= 2){
					if(!soundplayed){
						brake_sound.Play ();
						soundplayed = true;
					}
					transdown = false;
					timer_back2 = timer_back2 + 1;
					transform.Translate (new Vector3 (-1, 0, 0) * movespeed_back2 * Time.deltaTime);


					// Resetting trans_attack2 to 0 here lets the trans_attack2 < 2 branch below
					// run in the same frame, which re-checks the lane and clears trans_attack to
					// end the block.
					if (timer_back2 >= limit_timer6) {
						timer_back2 = 0.0f;
						trans_attack2 = 0;
					}
				}
				if(trans_attack2 < 2){
					// Here the upper-lane check reads down_margin and also clears transdown when
					// the target is not above it.
					if(target.position.y > down_margin){		//設定半S型的上半區
						transdown = true;
					}
					else{
						transdown = false;
					}
					trans_attack = 0;
				}
			}
			if(yao_object.y > enemy_object.y){		//設定半S型的下半區
				// Lower-lane twin of the retreat: it cancels transup and drifts left at
				// movespeed_back2.
				if(trans_attack2 >= 2){
					if(!soundplayed){
						brake_sound.Play ();
						soundplayed = true;
					}
					transup = false;
					timer_back2 = timer_back2 + 1;
					transform.Translate (new Vector3 (-1, 0, 0) * movespeed_back2 * Time.deltaTime);


					if (timer_back2 >= limit_timer6) {
						timer_back2 = 0.0f;
						trans_attack2 = 0;
					}
				}
				if(trans_attack2 < 2){
					// Lower-lane re-check reads up_margin and clears transup when the target is at
					// or above it.
					if (target.position.y < up_margin){
						transup = true;
					}
					else{
						transup = false;
					}
					trans_attack = 0;
				}
			}
		}

		///////////////////////////////////////////////////////////////////敵人落後動畫
		if (back){
			timer_back = timer_back + 1;
			transform.Translate (new Vector3 (-1, 0, 0) * movespeed_back * Time.deltaTime);

			if (timer_back >= limit_timer3) {
				back = false;
				timer_back = 0.0f;
			}
		}

		///////////////////////////////////////////////////////////////////敵人碰撞動畫
		if (get_hit) {

			// Clears the strike flag before showing the hit animation. The strike block below can
			// set it again in the same frame.
			enemy_animator.SetBool ("enemy_strike_b", false);
			enemy_animator.SetBool ("enemy_get_hit", true);

			timer_gethit = timer_gethit + 1;      
			if (timer_gethit >= limit_timer4){
				enemy_animator.SetBool ("enemy_get_hit", false);
				get_hit = false;
				timer_gethit = 0.0f;
			}
		} else {
			enemy_animator.SetBool ("enemy_get_hit", false);
		}

		// Strike only within x_towdist and within 0.3 of the target's y on the lane side. Example:
		// target y 2 and enemy y 2.2 in the upper lane gives 2.2 <= 2.3, so the enemy strikes.
		if (Mathf.Abs ((target.position - this.transform.position).x) <= x_towdist) {		//當藥明與敵人x軸距離小於x_towdist攻擊
			if (yao_object.y <= enemy_object.y) {
				if (enemy_object.y <= yao_object.y + 0.3f) {
					enemy_animator.SetBool ("enemy_strike_b", true);
				} else {
					enemy_animator.SetBool ("enemy_strike_b", false);
				}
			}
			if (yao_object.y > enemy_object.y) {
				if (enemy_object.y > yao_object.y - 0.3f) {
					enemy_animator.SetBool ("enemy_strike_b", true);
				} else {
					enemy_animator.SetBool ("enemy_strike_b", false);
				}
			}
		} 
		else {
			enemy_animator.SetBool ("enemy_strike_b", false);
		}

		///////////////////////////////////////////////////////////////////被藥明攻擊
		if (get_attacked >= 2 && enemy_health >= 0) {		//被攻擊2次及血量夠
			movespeed_back = 0;
			transform.Translate (new Vector3 (-1, 0, 0) * movespeed_back3 * Time.deltaTime);
			if (Mathf.Abs ((target.position - this.transform.position).x) > maxdistance_x2){
				movespeed = 0;
				movespeed_back3 = 0;
				timer_getattacked = 0;
				get_attacked = 0;
				add_health = true;
			}
		}
		// Healing shows the particle for 120 frames, then adds 20 health and restores the speeds
		// zeroed by the attacked retreat. Healing is skipped once health is 0.
		if (add_health && enemy_health > 0) {					//棒子加血
			if (!soundplayed4) {
				addhealth_sound.Play ();
				soundplayed4 = true;
			}
			addhealth_particle.SetActive (true);
			timeraddhealth = timeraddhealth + 1;
			if (timeraddhealth >= 120f) {
				// Example: 90 + 20 = 110, then the cap below brings it to 100.
				enemy_health = enemy_health + 20;
				movespeed = decrease_speed;
				movespeed_back = 6f;
				movespeed_back3 = 7f;
				timeraddhealth = 0.0f;
				add_health = false;
				addhealth_particle.SetActive (false);
			}
		}
		// Runs on every frame after healing, so health never stays above 100 past this point.
		if (enemy_health >= 100) {				//血量設定上限
			enemy_health = 100;
		}
		//////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////恐懼物
		if (back_fear && enemy_health >= 0 && yao_script.yao_health > 0) {			//吃到恐懼物後並且血量夠
			enemy_animator.SetBool ("enemy_strike_b", false);
			enemy_animator.SetBool ("enemy_get_hit", false);
			enemy_animator.SetBool ("enemy_die", false);

			green_ten.SetActive (false);
			green_twenty.SetActive (false);
			green_forty.SetActive (false);
			yellow_ten.SetActive (false);
			yellow_twenty.SetActive (false);
			yellow_forty.SetActive (false);
			red_ten.SetActive (false);
			red_twenty.SetActive (false);
			red_forty.SetActive (false);
			explotion.SetActive (false);

			chase_outrange1 = false;
			chase_outrange2 = false;
			back = false;
			transdown = false;
			transup = false;
			godown = false;
			goup = false;
			get_hit = false;
			expl = false;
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

			if(yao_object.y <= enemy_object.y){
				this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position1);
			}
			if(yao_object.y > enemy_object.y){
				this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position2);
			}

			transform.Translate (new Vector3 (-1, 0, 0) * movespeed_fear * Time.deltaTime);
			if (Mathf.Abs((target.position-this.transform.position).x) > maxdistance_x3) {
				back_fear = false;
				back_fearstay = true;
			}				
		}
		// Hold after the fear retreat: keeps clearing the same state for 460 frames, so chasing
		// and lane switches stay off until the hold ends.
		if(back_fearstay){			//後面一個固定的位置
			enemy_animator.SetBool ("enemy_strike_b", false);
			enemy_animator.SetBool ("enemy_get_hit", false);
			enemy_animator.SetBool ("enemy_die", false);

			green_ten.SetActive (false);
			green_twenty.SetActive (false);
			green_forty.SetActive (false);
			yellow_ten.SetActive (false);
			yellow_twenty.SetActive (false);
			yellow_forty.SetActive (false);
			red_ten.SetActive (false);
			red_twenty.SetActive (false);
			red_forty.SetActive (false);
			explotion.SetActive (false);

			chase_outrange1 = false;
			chase_outrange2 = false;
			back = false;
			transdown = false;
			transup = false;
			godown = false;
			goup = false;
			get_hit = false;
			expl = false;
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

			if(yao_object.y <= enemy_object.y){
				this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position1);
			}
			if(yao_object.y > enemy_object.y){
				this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position2);
			}

			this.transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			timer_fear = timer_fear + 1;
			if (timer_fear >= 460f){					//恐懼物停留時間
				addhealth_particle.SetActive (false);
				back_fearstay = false;
				timer_fear = 0;
			}
		}
		////////////////////////////////////////////////////////////////
		/////////////////////////////////////////////////////////////////布棒
		if (get_cloth && enemy_health >= 0 && yao_script.yao_health > 0) {			//吃到布棒後並且血量夠
			enemy_animator.SetBool ("enemy_strike_b", false);
			enemy_animator.SetBool ("enemy_get_hit", false);
			enemy_animator.SetBool ("enemy_die", false);

			green_ten.SetActive (false);
			green_twenty.SetActive (false);
			green_forty.SetActive (false);
			yellow_ten.SetActive (false);
			yellow_twenty.SetActive (false);
			yellow_forty.SetActive (false);
			red_ten.SetActive (false);
			red_twenty.SetActive (false);
			red_forty.SetActive (false);
			explotion.SetActive (false);

			chase_outrange1 = false;
			chase_outrange2 = false;
			back = false;
			transdown = false;
			transup = false;
			godown = false;
			goup = false;
			get_hit = false;
			expl = false;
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

			if(yao_object.y <= enemy_object.y){
				this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position1);
			}
			if(yao_object.y > enemy_object.y){
				this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position2);
			}

			transform.Translate (new Vector3 (-1, 0, 0) * movespeed_fear * Time.deltaTime);
			if (Mathf.Abs((target.position-this.transform.position).x) > maxdistance_x4) {
				get_cloth = false;
				back_clothstay = true;
			}				
		}
		// Hold after the cloth retreat, for 50 frames only.
		if(back_clothstay){			//後面一個固定的位置
			enemy_animator.SetBool ("enemy_strike_b", false);
			enemy_animator.SetBool ("enemy_get_hit", false);
			enemy_animator.SetBool ("enemy_die", false);

			green_ten.SetActive (false);
			green_twenty.SetActive (false);
			green_forty.SetActive (false);
			yellow_ten.SetActive (false);
			yellow_twenty.SetActive (false);
			yellow_forty.SetActive (false);
			red_ten.SetActive (false);
			red_twenty.SetActive (false);
			red_forty.SetActive (false);
			explotion.SetActive (false);

			chase_outrange1 = false;
			chase_outrange2 = false;
			back = false;
			transdown = false;
			transup = false;
			godown = false;
			goup = false;
			get_hit = false;
			expl = false;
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

			if(yao_object.y <= enemy_object.y){
				this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position1);
			}
			if(yao_object.y > enemy_object.y){
				this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position2);
			}

			this.transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			timer_clothstay = timer_clothstay + 1;
			if (timer_clothstay >= 50f){					//布棒停留時間
				addhealth_particle.SetActive (false);
				back_clothstay = false;
				timer_clothstay = 0;
			}
		}
		////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////角色死亡
		if (enemy_health <= 0) {
			if (!add_die) {
				navigator_script.enemy_die = navigator_script.enemy_die + 1;
				add_die = true;
			}

			bike_sound.Stop ();
			laugh_sound.Stop ();

			if(yao_object.y <= enemy_object.y){
				this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position1);
			}
			if(yao_object.y > enemy_object.y){
				this.transform.position = new Vector3 (transform.position.x, transform.position.y, z_position2);
			}
				
			addhealth_particle.SetActive (true);
			// Clamps negative health, such as 10 - 40 = -30, to 0 so the bar and popup checks see
			// 0.
			enemy_health = 0;

			chase_outrange1 = false;
			chase_outrange2 = false;
			back = false;
			transdown = false;
			transup = false;
			godown = false;
			goup = false;
			get_hit = false;

			green_aim1.SetActive(false);
			green_aim2.SetActive(false);
			red_aim1.SetActive(false);
			red_aim2.SetActive(false);

			if(!soundplayed3){
				die_sound.Play ();
				soundplayed3 = true;
			}

			enemy_animator.SetBool ("enemy_die", true);
			enemy_animator.SetBool ("enemy_get_hit", false);

			timer_die = timer_die + 1;
			if (timer_die >= limit_timer5) {
				addhealth_particle.SetActive (false);
				GetComponent<BoxCollider2D> ().enabled = false;
				// Disabling the script stops later Update calls, but the current one still
				// finishes, so the health-bar block at the end hides health0 in this same frame.
				GetComponent<enemy_ai3>().enabled = false;
				enemy_sprite.enabled = false;
			}
		}
		///////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////爆炸陣列判斷
		if (expl) {
			// Shows the explosion image for 45 frames, then clears expl.
			explotion.SetActive (true);
			timerexplotion = timerexplotion + 1;
			if (timerexplotion >= 45f) {
				timerexplotion = 0.0f;
				explotion.SetActive (false);
				expl = false;
			}
		}
		////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////顏色變換(判斷陣列)
		//////////////////////green_number10
		if (get_number && enemy_spritescript.hit_value == 10 && enemy_health > 60 && enemy_health <= 100) {
			green_number10 = true;
		} else {
			green_number10 = false;
			green_ten.SetActive (false);
		}
		//////////////////////green_number20
		if (get_number && enemy_spritescript.hit_value == 20 && enemy_health > 60 && enemy_health <= 100) {
			green_number20 = true;
		} else {
			green_number20 = false;
			green_twenty.SetActive (false);
		}
		//////////////////////green_number40
		if (get_number && enemy_spritescript.hit_value == 40 && enemy_health > 60 && enemy_health <= 100) {
			green_number40 = true;
		} else {
			green_number40 = false;
			green_forty.SetActive (false);
		}

		/////////////////////////////////////////////////////////

		//////////////////////green_number10
		if (green_number10) {
			green_ten.SetActive (true);
			timernumber = timernumber + 1;
			// After 30 frames the popup hides and clears get_number, so the band checks below fail
			// for the rest of this frame.
			if (timernumber >= 30f) {
				green_ten.SetActive (false);
				timernumber = 0.0f;
				get_number = false;
				green_number10 = false;
			}
		}
		//////////////////////green_number20
		if (green_number20) {
			green_twenty.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) {
				green_twenty.SetActive (false);
				timernumber = 0.0f;
				get_number = false;
				green_number20 = false;
			}
		}
		//////////////////////green_number40
		if (green_number40) {
			green_forty.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) {
				green_forty.SetActive (false);
				timernumber = 0.0f;
				get_number = false;
				green_number40 = false;
			}
		}

		////////////////////////////////////////////////////////
		/////////////////////////////////////////////////////////

		//////////////////////yellow_number10
		if (get_number && enemy_spritescript.hit_value == 10 && enemy_health > 20 && enemy_health <= 60) {
			// Yellow band covers health 21 to 60, and its checks come after the green popups have
			// run.
			yellow_number10 = true;
		} else {
			yellow_number10 = false;
			yellow_ten.SetActive (false);
		}
		//////////////////////yellow_number20
		if (get_number && enemy_spritescript.hit_value == 20 && enemy_health > 20 && enemy_health <= 60) {
			yellow_number20 = true;
		} else {
			yellow_number20 = false;
			yellow_twenty.SetActive (false);
		}
		//////////////////////yellow_number40
		if (get_number && enemy_spritescript.hit_value == 40 && enemy_health > 20 && enemy_health <= 60) {
			yellow_number40 = true;
		} else {
			yellow_number40 = false;
			yellow_forty.SetActive (false);
		}

		//////////////////////yellow_number10
		if (yellow_number10) {
			yellow_ten.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) {
				yellow_ten.SetActive (false);
				timernumber = 0.0f;
				get_number = false;
				yellow_number10 = false;
			}
		}
		//////////////////////yellow_number20
		if (yellow_number20) {
			yellow_twenty.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) {
				yellow_twenty.SetActive (false);
				timernumber = 0.0f;
				get_number = false;
				yellow_number20 = false;
			}
		}
		//////////////////////yellow_number40
		if (yellow_number40) {
			yellow_forty.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) {
				yellow_forty.SetActive (false);
				timernumber = 0.0f;
				get_number = false;
				yellow_number40 = false;
			}
		}

		/////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////

		//////////////////////red_number10
		if (get_number && enemy_spritescript.hit_value == 10 && enemy_health >= 0 && enemy_health <= 20) {
			// Red band covers health 0 to 20. Dead enemies at 0 still fall in this band.
			red_number10 = true;
		} else {
			red_number10 = false;
			red_ten.SetActive (false);
		}
		//////////////////////red_number20

		if (get_number && enemy_spritescript.hit_value == 20 && enemy_health >= 0 && enemy_health <= 20) {
			red_number20 = true;
		} else {
			red_number20 = false;
			red_twenty.SetActive (false);
		}
		//////////////////////red_number40
		if (get_number && enemy_spritescript.hit_value == 40 && enemy_health >= 0 && enemy_health <= 20) {
			red_number40 = true;
		} else {
			red_number40 = false;
			red_forty.SetActive (false);
		}
		////////////////////////////////////////////////////////
		//////////////////////red_number10
		if (red_number10) {
			red_ten.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) {
				red_ten.SetActive (false);
				timernumber = 0.0f;
				get_number = false;
				red_number10 = false;
			}
		}
		//////////////////////red_number20
		if (red_number20) {
			red_twenty.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) {
				red_twenty.SetActive (false);
				timernumber = 0.0f;
				get_number = false;
				red_number20 = false;
			}
		}
		//////////////////////red_number40
		if (red_number40) {
			red_forty.SetActive (true);
			timernumber = timernumber + 1;
			if (timernumber >= 30f) {
				red_forty.SetActive (false);
				timernumber = 0.0f;
				get_number = false;
				red_number40 = false;
			}
		}
		////////////////////////////////////////////////////////
		/////////////////////////////////////////////////////////
		if (enemy_health == 100) {
			// Health bar: one image per exact multiple of 10. Between values such as 95 match no
			// branch, so the image already showing stays.
			health100.SetActive (true);
			health90.SetActive (false);
			health80.SetActive (false);
			health70.SetActive (false);
			health60.SetActive (false);
			health50.SetActive (false);
			health40.SetActive (false);
			health30.SetActive (false);
			health20.SetActive (false);
			health10.SetActive (false);
			health0.SetActive (false);
		}

		if (enemy_health == 90) {
			health100.SetActive (false);
			health90.SetActive (true);
			health80.SetActive (false);
			health70.SetActive (false);
			health60.SetActive (false);
			health50.SetActive (false);
			health40.SetActive (false);
			health30.SetActive (false);
			health20.SetActive (false);
			health10.SetActive (false);
			health0.SetActive (false);
		}

		if (enemy_health == 80) {
			health100.SetActive (false);
			health90.SetActive (false);
			health80.SetActive (true);
			health70.SetActive (false);
			health60.SetActive (false);
			health50.SetActive (false);
			health40.SetActive (false);
			health30.SetActive (false);
			health20.SetActive (false);
			health10.SetActive (false);
			health0.SetActive (false);
		}

		if (enemy_health == 70) {
			health100.SetActive (false);
			health90.SetActive (false);
			health80.SetActive (false);
			health70.SetActive (true);
			health60.SetActive (false);
			health50.SetActive (false);
			health40.SetActive (false);
			health30.SetActive (false);
			health20.SetActive (false);
			health10.SetActive (false);
			health0.SetActive (false);
		}

		if (enemy_health == 60) {
			health100.SetActive (false);
			health90.SetActive (false);
			health80.SetActive (false);
			health70.SetActive (false);
			health60.SetActive (true);
			health50.SetActive (false);
			health40.SetActive (false);
			health30.SetActive (false);
			health20.SetActive (false);
			health10.SetActive (false);
			health0.SetActive (false);
		}

		if (enemy_health == 50) {
			health100.SetActive (false);
			health90.SetActive (false);
			health80.SetActive (false);
			health70.SetActive (false);
			health60.SetActive (false);
			health50.SetActive (true);
			health40.SetActive (false);
			health30.SetActive (false);
			health20.SetActive (false);
			health10.SetActive (false);
			health0.SetActive (false);
		}

		if (enemy_health == 40) {
			health100.SetActive (false);
			health90.SetActive (false);
			health80.SetActive (false);
			health70.SetActive (false);
			health60.SetActive (false);
			health50.SetActive (false);
			health40.SetActive (true);
			health30.SetActive (false);
			health20.SetActive (false);
			health10.SetActive (false);
			health0.SetActive (false);
		}

		if (enemy_health == 30) {
			health100.SetActive (false);
			health90.SetActive (false);
			health80.SetActive (false);
			health70.SetActive (false);
			health60.SetActive (false);
			health50.SetActive (false);
			health40.SetActive (false);
			health30.SetActive (true);
			health20.SetActive (false);
			health10.SetActive (false);
			health0.SetActive (false);
		}

		if (enemy_health == 20) {
			health100.SetActive (false);
			health90.SetActive (false);
			health80.SetActive (false);
			health70.SetActive (false);
			health60.SetActive (false);
			health50.SetActive (false);
			health40.SetActive (false);
			health30.SetActive (false);
			health20.SetActive (true);
			health10.SetActive (false);
			health0.SetActive (false);
		}

		if (enemy_health == 10) {
			health100.SetActive (false);
			health90.SetActive (false);
			health80.SetActive (false);
			health70.SetActive (false);
			health60.SetActive (false);
			health50.SetActive (false);
			health40.SetActive (false);
			health30.SetActive (false);
			health20.SetActive (false);
			health10.SetActive (true);
			health0.SetActive (false);
		}

		// Shows the empty bar while the dead enemy is still visible.
		if (enemy_health <= 0 && timer_die < limit_timer5) {
			health100.SetActive (false);
			health90.SetActive (false);
			health80.SetActive (false);
			health70.SetActive (false);
			health60.SetActive (false);
			health50.SetActive (false);
			health40.SetActive (false);
			health30.SetActive (false);
			health20.SetActive (false);
			health10.SetActive (false);
			health0.SetActive (true);
		}

		// Hides the whole bar once the death timer has run out; this runs in the frame the script
		// turns itself off.
		if (enemy_health <= 0 && timer_die >= limit_timer5) {
			health100.SetActive (false);
			health90.SetActive (false);
			health80.SetActive (false);
			health70.SetActive (false);
			health60.SetActive (false);
			health50.SetActive (false);
			health40.SetActive (false);
			health30.SetActive (false);
			health20.SetActive (false);
			health10.SetActive (false);
			health0.SetActive (false);
		}
			 		 
	}
}
