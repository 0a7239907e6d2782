/*
 * Swings the object back and forth in one-second halves. While right is set it moves in -x, shows
 * shield1 and sits at z = target.z - 0.5; then, while left is set, it moves in +x, shows shield2
 * and sits at z = target.z + 1.0.
 */
using UnityEngine;

public class shield : MonoBehaviour {
	public Transform target;
	public GameObject shield1;
	public GameObject shield2;
	public float itemspeed;
	public float timer;
	public float timer2;
	public bool right;
	public bool left;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (right == true)
		{
			transform.Translate(new Vector3(-1,0,0) * itemspeed * Time.deltaTime);
			transform.position = new Vector3(transform.position.x, transform.position.y, target.position.z - 0.5f);
			shield1.SetActive(true);
			shield2.SetActive(false);
			timer += Time.deltaTime;
			if (timer >= 1)
			{
				timer = 0;
				right = false;
				left = true;
				shield1.SetActive(false);
			}
		}
		// Separate ifs let the left half begin in the same frame the right half ends.
		if (left == true)
		{
			transform.Translate(new Vector3(1,0,0) * itemspeed * Time.deltaTime);
			transform.position = new Vector3(transform.position.x, transform.position.y, target.position.z + 1.0f);
			shield1.SetActive(false);
			shield2.SetActive(true);
			timer2 += Time.deltaTime;
			if (timer2 >= 1)
			{
				timer2 = 0;
				right = true;
				left = false;
				shield2.SetActive(false);
			}
		}
	}
}
