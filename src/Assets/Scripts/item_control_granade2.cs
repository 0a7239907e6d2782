using UnityEngine;

public class item_control_granade2 : MonoBehaviour {
    public float rotate_speed;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Rotates by a fixed -2.5 times rotate_speed degrees per frame, not scaled by deltaTime,
        // so the spin follows the frame rate.
        transform.Rotate(0, 0, -2.5f * rotate_speed);
    }
}
