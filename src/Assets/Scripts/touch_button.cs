/*
 * On-screen controls for bike_yao. Each press_ method swaps in the pressed sprite and sets one
 * input flag (up, down, grab or thr), and its unpress_ pair restores the normal sprite and clears
 * that flag. The object removes itself once the player has no health or enemy_die reaches
 * enemy_max_die.
 */
using UnityEngine;
using UnityEngine.UI;

public class touch_button : MonoBehaviour {
	private bike_yao yao_script;
	private all_navigator navigator_script;
	/// <summary>
	/// soundplayed is shared by all four buttons, so while one is held, another press plays no
	/// click until an unpress_ resets it.
	/// </summary>
	public bool soundplayed;
	public AudioSource button_sound;
	public Sprite img_up1, img_up2, img_down1, img_down2, img_grab1, img_grab2, img_throw1, img_throw2;
	private Image img_up;
	private Image img_down;
	private Image img_grab;
	private Image img_throw;

	
	// Use this for initialization
	void Start () {
		// Each tag must exist in the scene, or the GetComponent call on the missing object fails
		// in Start.
		yao_script = GameObject.FindWithTag ("yaoming").GetComponent<bike_yao>();
		navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent<all_navigator> ();
		img_up = GameObject.FindWithTag ("image_up").GetComponent<Image> ();
		img_down = GameObject.FindWithTag ("image_down").GetComponent<Image> ();
		img_grab = GameObject.FindWithTag ("image_grab").GetComponent<Image> ();
		img_throw = GameObject.FindWithTag ("image_throw").GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (yao_script.yao_health <= 0 || navigator_script.enemy_die >= navigator_script.enemy_max_die)
		{
			Destroy (gameObject);
		}
	}

	public void press_up(){
		img_up.sprite = img_up2;
		// up is only set while get_coll is false; unpress_up clears it either way.
		if (yao_script.get_coll == false)
		{
			yao_script.up = true;
		}
		if(!soundplayed)
		{
			button_sound.Play();
			soundplayed = true;
		}
	}
	
	public void unpress_up(){
		img_up.sprite = img_up1;
		yao_script.up = false;
		soundplayed = false;
	}
	
	public void press_down(){
		img_down.sprite = img_down2;
		// Same rule as press_up, but gated on get_coll2.
		if (yao_script.get_coll2 == false)
		{
			yao_script.down = true;
		}
		if(!soundplayed)
		{
			button_sound.Play();
			soundplayed = true;
		}
	}
	
	public void unpress_down(){
		img_down.sprite = img_down1;
		yao_script.down = false;
		soundplayed = false;
	}
	
	public void press_grab(){
		img_grab.sprite = img_grab2;
		yao_script.grab = true;
		if(!soundplayed)
		{
			button_sound.Play();
			soundplayed = true;
		}
	}
	
	public void unpress_grab(){
		img_grab.sprite = img_grab1;
		yao_script.grab = false;
		soundplayed = false;
	}
	
	public void press_throw(){
		img_throw.sprite = img_throw2;
		yao_script.thr = true;
		if(!soundplayed)
		{
			button_sound.Play();
			soundplayed = true;
		}
	}
	
	public void unpress_throw(){
		img_throw.sprite = img_throw1;
		yao_script.thr = false;
		soundplayed = false;
	}

}
