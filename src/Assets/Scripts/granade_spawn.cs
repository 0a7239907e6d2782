using UnityEngine;

public class granade_spawn : MonoBehaviour {
    public GameObject items;

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
        Instantiate(items, transform.position, transform.rotation);
        // Disabling the component right after spawning means one item is created per enable.
        this.enabled = false;
    }
}
