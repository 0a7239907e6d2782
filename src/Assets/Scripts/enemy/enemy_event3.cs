/*
 * Turns strike, hit, throw and laugh events into sounds and health changes. Those changes are
 * shared between the player's bike_yao, the enemy_ai3 tagged enemy3 and the all_navigator. All
 * three are looked up by tag in Start, so these methods rely on Start having run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class enemy_event3 : MonoBehaviour
{
    public int hit_value;
    public AudioSource strike_sound;
    public AudioSource bike2_sound;
    public AudioSource gethit_sound;
    public AudioSource throw_sound;

    private bike_yao yao_script;
    private enemy_ai3 enemy_script;
    private all_navigator navigator_script;

    void Start()
    {
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
        enemy_script = GameObject.FindWithTag("enemy3").GetComponent<enemy_ai3>();
        navigator_script = GameObject.FindWithTag("all_navigator").GetComponent<all_navigator>();
    }

    void Update()
    {
        // This is checked every frame. A hit that takes health from 10 to 0 starts gethit_sound,
        // and the sound is cut off on the next frame.
        if(enemy_script.enemy_health <= 0)
        {
            gethit_sound.Stop();
        }
    }

    void enemy_strike()
    {
        yao_script.get_attack = true;
        // Counted before any guard, even when no damage follows.
        enemy_script.trans_attack++;

        if(yao_script.policeon == false && yao_script.shieldon == false && yao_script.first_aid == false && enemy_script.enemy_health > 0 && navigator_script.start_value > 0 && yao_script.yao_health > 0)
        {
            // Health is not clamped here: 5 becomes -5.
            yao_script.yao_health -= 10;
            navigator_script.min_score3 += 10;
        }
    }

    void enemy_gethit()
    {
        if(enemy_script.enemy_health > 0)
        {
            gethit_sound.Play();
        }

        // Applied whether or not the enemy is still alive, so health keeps falling below zero on
        // later hits.
        enemy_script.enemy_health -= hit_value;
        enemy_script.get_attacked++;
    }

    void enemy_throw()
    {
        if(enemy_script.enemy_health > 0)
        {
            throw_sound.Play();
        }
    }

    void laugh_strike()
    {
        if(yao_script.policeon == false && yao_script.shieldon == false && yao_script.first_aid == false && enemy_script.enemy_health > 0 && navigator_script.start_value > 0)
        {
            strike_sound.Play();
            bike2_sound.Play();
        }
    }
}
