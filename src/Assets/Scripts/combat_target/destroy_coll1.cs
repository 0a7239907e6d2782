using UnityEngine;

/// <summary>
/// Removes this object once the enemy found by tag at Start has no health left.
/// </summary>
public class destroy_coll1 : MonoBehaviour {
    enemy_ai enemy_script;
	// Use this for initialization
	void Start () {
        //get enemy
        enemy_script = GameObject.FindWithTag("enemy").GetComponent<enemy_ai>();
    }
	
	// Update is called once per frame
	void Update () {
	    // Checked every frame. A health of zero or below triggers the destroy.
	    if (enemy_script.enemy_health <= 0){
            Destroy(gameObject);
        }
    }
}
