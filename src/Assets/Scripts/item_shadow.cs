/*
 * Hides the first SpriteRenderer on this object or its children whenever the player's grab flag is
 * set or G is held, even if this item is not the one being grabbed. It shows the renderer again
 * once the item is 0.7 below the player's height.
 */
using UnityEngine;

public class item_shadow : MonoBehaviour {

	public Transform target;


	Vector3 item_object;
	Vector3 yao_object;

	bike_yao yao_script;

	SpriteRenderer shadow;

	// Use this for initialization
	void Start () {

		target = GameObject.FindWithTag ("yaoming").transform;
		shadow = GetComponentInChildren <SpriteRenderer>();
		yao_script = GameObject.FindWithTag ("yaoming").GetComponent <bike_yao> ();
	}
	
	// Update is called once per frame
	void Update () {
		item_object = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		yao_object = new Vector3 (target.position.x, target.position.y, target.position.z);

		if (Input.GetKey (KeyCode.G) || yao_script.grab == true) {

			shadow.enabled =false;

		}

		if (item_object.y <= yao_object.y - 0.7f) {
				shadow.enabled =true;
			}
	}
}
