using UnityEngine;

/// <summary>
/// Hides the tutorial button once the run is over.
/// </summary>
public class canvas2 : MonoBehaviour {
    public GameObject tc_button; //tutor button
    private all_navigator navigator_script;
    private bike_yao yao_script;

    // Use this for initialization
    void Start () {
        navigator_script = GameObject.FindWithTag("all_navigator").GetComponent<all_navigator>();
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();

    }

    // Update is called once per frame
    void Update () {
        // Fires when the player's health is used up or the required number of enemies has been
        // killed.
        if (yao_script.yao_health <= 0 || navigator_script.enemy_die >= navigator_script.enemy_max_die) { //kalo yaoming sudah mati
            tc_button.SetActive(false);
        }
    }
}
