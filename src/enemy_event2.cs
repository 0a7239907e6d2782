/*
 * Plays the enemy_ai2 object's sounds and applies damage both ways between it and the bike_yao
 * object, each found by tag in Start. Update stops the get-hit sound once the enemy's health is
 * zero or less, and the other methods are parameterless handlers that each play a sound or change
 * health and counters.
 */
using UnityEngine;

public class enemy_event2 : MonoBehaviour
{
    public int hit_value;
    private bike_yao yao_script;
    public AudioSource strike_sound;
    public AudioSource gethit_sound;
    public AudioSource swing_sound;
    public AudioSource swing2_sound;
    public AudioSource chain_sound;
    private enemy_ai2 enemy_script;
    private all_navigator navigator_script;


	// Use this for initialization
	void Start () {
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
        enemy_script = GameObject.FindWithTag("enemy2").GetComponent<enemy_ai2>();
        navigator_script = GameObject.FindWithTag("all_navigator").GetComponent<all_navigator>();
    }
	
	// Update is called once per frame
	void Update () {
	if (enemy_script.enemy_health <= 0)
        {
            gethit_sound.Stop();
        }
	}

    /// <summary>
    /// get_attack and trans_attack change on every call; the 10 damage and 10 points apply only
    /// when no protection flag is set, start_value is positive and both sides are alive, while the
    /// sound skips the yao_health check and still plays against a defeated player.
    /// </summary>
    void enemy_strike()
    {
        yao_script.get_attack = true;
        enemy_script.trans_attack = enemy_script.trans_attack + 1;

        if (!yao_script.policeon && !yao_script.shieldon && !yao_script.first_aid && enemy_script.enemy_health > 0 && navigator_script.start_value > 0 && yao_script.yao_health > 0)
        {
            yao_script.yao_health -= 10;
            navigator_script.min_score3 += 10;
        }

        if (!yao_script.policeon && !yao_script.shieldon && !yao_script.first_aid && enemy_script.enemy_health > 0  && navigator_script.start_value > 0)
        {
            strike_sound.Play();
        }
    }

    /// <summary>
    /// The sound check comes before the subtraction and health is not clamped: with health 15 and
    /// hit_value 10, successive calls give 5 with sound, -5 with sound, then -15 silently.
    /// </summary>
    void enemy_gethit()
    {
        if (enemy_script.enemy_health > 0)
        {
            gethit_sound.Play();
        }

        enemy_script.enemy_health -= hit_value;

        enemy_script.get_attacked = enemy_script.get_attacked + 1;
    }

    void swing()
    {
        if (enemy_script.enemy_health > 0)
        {
            swing_sound.Play();
        }
    }

    void swing2()
    {
        if (enemy_script.enemy_health > 0)
        {
            swing2_sound.Play();
        }
    }

    void chain()
    {
        if (enemy_script.enemy_health > 0)
        {
            chain_sound.Play();
        }
    }
}
