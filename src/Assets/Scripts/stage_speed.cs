using UnityEngine;

/// <summary>
/// Shared speed values. Icons read item_speed every frame and set it to 0 once finish_line.stop_bg
/// is true.
/// </summary>
public class stage_speed : MonoBehaviour {
	public float bg_speed;
	public float bg2_speed;
	public float bg3_speed;
	public float item_speed;
	public float delay_timer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
