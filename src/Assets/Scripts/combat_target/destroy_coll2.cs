/*
 * Destroys its own GameObject once the "enemy2" enemy's health drops to zero or below, checking
 * every frame.
 */
using UnityEngine;

public class destroy_coll2 : MonoBehaviour 
{
    enemy_ai2 enemy_script;

    void Start()
    {
        enemy_script = GameObject.FindWithTag ("enemy2").GetComponent<enemy_ai2> ();
    }

    void Update()
    {
        if (enemy_script.enemy_health <= 0) {
            Destroy (this.gameObject);
        }
    }
}
