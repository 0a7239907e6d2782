using UnityEngine;

public class destroy_coll3 : MonoBehaviour {
    private enemy_ai3 enemy_script;
    // Use this for initialization
    void Start ()
    {
        enemy_script = GameObject.FindWithTag("enemy3").GetComponent<enemy_ai3>();
    }
	
	// Update is called once per frame
	void Update () {
	// This object is removed once enemy3's health reaches zero or below.
	if (enemy_script.enemy_health <= 0)
        {
            Destroy(this.gameObject);
        }
	}
}
