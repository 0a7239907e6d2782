/*
 * Drives a two-phase slide attack from counters that other components raise. Once trans_trolll
 * reaches 2, each frame the object takes depth z_position1 when the target is level with or below
 * it, or z_position2 when the target is above, and slides left. When it is more than max_distance
 * from the target horizontally, it switches off the enemy_ai3 found by tag, starts the strike
 * animation and stops. Once trans_troll2 reaches 2, all of that is undone and both counters return
 * to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class enemy_ai_troll : MonoBehaviour
{
    public Transform target;
    public float move_speed;
    public float max_distance;
    public float max_distance2;
    public int trans_trolll;
    public int trans_troll2;
    public int z_position1;
    public int z_position2;

    private enemy_ai3 enemy_script;
    private Animator enemy_animator;
    private enemy_ai3 enemy_script3;
    private Vector3 enemy_object;
    private Vector3 yao_object;

    void Start()
    {
        enemy_script = GameObject.FindWithTag("enemy3").GetComponent<enemy_ai3>();
        enemy_animator = GameObject.FindWithTag("enemy_sprite3").GetComponent<Animator>();
        enemy_script3 = GetComponent<enemy_ai3>();
    }

    void Update()
    {
        enemy_object =  new Vector3(transform.position.x, transform.position.y, transform.position.z);
        yao_object =  new Vector3(target.position.x, target.position.y, target.position.z);

        if(trans_trolll >= 2)
        {
            if(yao_object.y <= enemy_object.y)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, z_position1);
            }
            if(yao_object.y > enemy_object.y)
            {
            transform.position = new Vector3(transform.position.x, transform.position.y, z_position2);
            }
            transform.Translate(new Vector3(-1, 0, 0) * move_speed * Time.deltaTime);

            // Only the horizontal gap counts. With target x 0 and max_distance 8, the stop fires
            // once the object slides past x -8.
            if(Mathf.Abs((target.position - transform.position).x) > max_distance)
            {
                enemy_script.enabled = false;
                enemy_animator.SetBool("enemy_strike_a", true);
                move_speed = 0f;
            }
        }

        if(trans_troll2 >= 2)
        {
            enemy_animator.SetBool("enemy_strike_a", false);
            enemy_script.enabled = true;
            // The reset always uses 10, so an inspector value for move_speed is lost after the
            // first reset.
            move_speed = 10f;
            trans_trolll = 0;
            trans_troll2 = 0;
        }

        // This is set after the reset check above, so a back_fear frame causes the reset only on
        // the next Update.
        if(enemy_script3.back_fear == true)
        {
            trans_troll2 = 2;
        }
    }
}
