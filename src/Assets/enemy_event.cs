/*
 * Links the "enemy" enemy_ai with the player's bike_yao and the navigator. enemy_strike damages
 * the player, and enemy_gethit damages the enemy by hit_value. Update silences the hit sound once
 * the enemy is dead.
 */
using UnityEngine;

public class enemy_event : MonoBehaviour
{
    public int hit_value; //攻击方造成的伤害

    public AudioSource strike_sound; //攻击音频（作用于自身）
    public AudioSource gethit_sound; //受攻击音频（作用于对方）

    bike_yao yao_script;
    enemy_ai enemy_script;
    all_navigator navigator_script;

    void Start()
    {
        yao_script = GameObject.FindWithTag ("yaoming").GetComponent<bike_yao> ();
        enemy_script = GameObject.FindWithTag ("enemy").GetComponent<enemy_ai> ();
        navigator_script = GameObject.FindWithTag ("all_navigator").GetComponent<all_navigator> ();
    }

    void Update()
    {
        //防止目标死亡后还继续播放音效
        if (enemy_script.enemy_health <= 0) {
            gethit_sound.Stop ();
        }
    }

    void enemy_strike()
    {
        // These two updates happen on every strike, before any of the checks below.
        yao_script.get_attack = true;
        enemy_script.trans_attack++;

        if (yao_script.policeon == false && yao_script.shieldon == false && yao_script.first_aid == false && enemy_script.enemy_health > 0 && navigator_script.start_value > 0 && yao_script.yao_health > 0) {
            yao_script.yao_health -= 10;
            navigator_script.min_score3 += 10;
        }
        // This uses the same checks as the damage test except for the player's health, so the
        // sound still plays when the player is at zero.
        if (yao_script.policeon == false && yao_script.shieldon == false && yao_script.first_aid == false && enemy_script.enemy_health > 0 && navigator_script.start_value > 0) {
            strike_sound.Play ();
        }
    }

    void enemy_gethit()
    {
        if (enemy_script.enemy_health > 0) {
            gethit_sound.Play ();
        }

        // The deduction is not guarded, so health can fall further below zero. The sound above
        // plays only if the enemy was alive before this hit.
        enemy_script.enemy_health -= hit_value;
        enemy_script.get_attacked++;
    }
}
