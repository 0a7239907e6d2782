/*
 * When a collider tagged "item_attack" enters this 2D trigger, the "enemy" enemy_ai is set to its
 * decrease_speed and its back and get_hit flags are raised.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemy_aib : MonoBehaviour
{
    enemy_ai enemy_script;

    void Start()
    {
        enemy_script = GameObject.FindWithTag ("enemy").GetComponent<enemy_ai> ();
    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "item_attack") {
            enemy_script.movespeed = enemy_script.decrease_speed;
            enemy_script.back = true;
            enemy_script.get_hit = true;
        }
    }
}
