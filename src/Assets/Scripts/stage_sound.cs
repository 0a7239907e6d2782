using UnityEngine;

public class stage_sound : MonoBehaviour {
	public AudioSource sound;
	public int timer;
	public int limit_timer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timer++;
		if (timer >= limit_timer)
		{
			sound.enabled = true;
			// Clamping at limit_timer keeps the int counter from growing without bound.
			timer = limit_timer;
		}
	}
}
