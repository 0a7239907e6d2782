/*
 * Reacts to a trigger contact with an object tagged item_attack by setting the enemy_ai2 object's
 * movespeed to its decrease_speed and raising its back and get_hit flags; Update does nothing.
 */
using UnityEngine;

public class enemy_ai2b : MonoBehaviour
{
    private enemy_ai2 enemy_script;

	// Use this for initialization
	void Start () {
        enemy_script = GameObject.FindWithTag("enemy2").GetComponent<enemy_ai2>();
    }
	
	// Update is called once per frame
	void Update () {

	}

    void OnTriggerEnter2D(Collider2D other)
    {
       if (other.gameObject.tag == "item_attack")
        {
            enemy_script.movespeed = enemy_script.decrease_speed;
            enemy_script.back = true;
            enemy_script.get_hit = true;
        }
    }
}
