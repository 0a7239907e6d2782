/*
 * Bobs the object in a five-phase loop, each phase lasting 0.3 seconds: hor1 holds still, hor2 and
 * hor3 move it down, hor4 and hor5 move it back up, then hor1 starts again. Nothing moves until
 * one hor flag is set, for example in the Inspector.
 */
using UnityEngine;

public class rocket : MonoBehaviour {
	public float timer1;
	public float timer2;
	public float timer3;
	public float timer4;
	public float timer5;
	public bool hor1;
	public bool hor2;
	public bool hor3;
	public bool hor4;
	public bool hor5;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (hor1 == true)
		{
			transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
			timer1 += Time.deltaTime;
			if (timer1 >= 0.3)
			{
				timer1 = 0;
				hor1 = false;
				hor2 = true;
			}
		}
		// The checks are separate ifs, so when one phase hands over, the next phase also runs in
		// that same frame.
		if (hor2 == true)
		{
			// Steps are 0.01 per frame and are not scaled by deltaTime. At 60 fps a phase is about
			// 18 frames, so it moves 0.18 units.
			transform.position = new Vector3 (transform.position.x, transform.position.y-0.01f, transform.position.z);
			timer2 += Time.deltaTime;
			if (timer2 >= 0.3)
			{
				timer2 = 0;
				hor2 = false;
				hor3 = true;
			}
		}
		if (hor3 == true)
		{
			transform.position = new Vector3 (transform.position.x, transform.position.y-0.01f, transform.position.z);
			timer3 += Time.deltaTime;
			if (timer3 >= 0.3)
			{
				timer3 = 0;
				hor3 = false;
				hor4 = true;
			}
		}
		if (hor4 == true)
		{
			transform.position = new Vector3 (transform.position.x, transform.position.y+0.01f, transform.position.z);
			timer4 += Time.deltaTime;
			if (timer4 >= 0.3)
			{
				timer4 = 0;
				hor4 = false;
				hor5 = true;
			}
		}
		if (hor5 == true)
		{
			transform.position = new Vector3 (transform.position.x, transform.position.y+0.01f, transform.position.z);
			timer5 += Time.deltaTime;
			if (timer5 >= 0.3)
			{
				timer5 = 0;
				hor5 = false;
				hor1 = true;
			}
		}
	}
}
