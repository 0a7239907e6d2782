/*
 * Feeds the counters of the enemy_ai_troll on the enemy3-tagged object. This happens only while
 * the player has no police and the enemy_ai3 has neither get_cloth nor back_clothstay set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class enemy_event_troll : MonoBehaviour
{
    public int hit_value;
    public GameObject spawn;

    private bike_yao yao_script;
    private enemy_ai3 enemy_script;
    private enemy_ai_troll enemy_script2;
    private all_navigator navigator_script;
    private granade_spawn granade_script;

    void Start()
    {
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
        enemy_script = GameObject.FindWithTag("enemy3").GetComponent<enemy_ai3>();
        enemy_script2 = GameObject.FindWithTag("enemy3").GetComponent<enemy_ai_troll>();
        granade_script = GameObject.FindWithTag("granade_spawn").GetComponent<granade_spawn>();
    }

    void Update()
    {
    }

    void enemy_strike_trolla()
    {
        if(yao_script.policeon == false && enemy_script.get_cloth == false && enemy_script.back_clothstay == false)
        {
            granade_script.enabled = true;
            // Each call also enables granade_spawn. The second call makes enemy_ai_troll reset on
            // its next Update.
            enemy_script2.trans_troll2++;
        }
    }

    void enemy_strike_trollb()
    {
        if(yao_script.policeon == false && enemy_script.get_cloth == false && enemy_script.back_clothstay == false)
        {
            // Two calls start enemy_ai_troll's leftward slide.
            enemy_script2.trans_trolll++;
        }
    }
}
