/*
 * When a trigger collider tagged "item_attack" enters, it puts the enemy_ai3 found by the "enemy3"
 * tag into its hit state: speed drops to decrease_speed, and back and get_hit are set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class enemy_ai3b : MonoBehaviour
{
    private enemy_ai3 enemy_script;

    void Start()
    {
        enemy_script = GameObject.FindWithTag("enemy3").GetComponent<enemy_ai3>();
    }

     void Update()
    {
       
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "item_attack")
        {
            enemy_script.movespeed = enemy_script.decrease_speed;
            enemy_script.back = true;
            enemy_script.get_hit = true;
        }
    }
}
