/*
 * Explosion visual that creates its sound object once, on its first frame. stop_explotion hides
 * the sprite while leaving the object in place.
 */
using UnityEngine;

public class granade_explotion_event : MonoBehaviour {
    private SpriteRenderer explotion_sprite;
    public GameObject explotion_sound;
    public bool soundplayed;
	// Use this for initialization
	void Start () {
        explotion_sprite = GetComponent<SpriteRenderer>();
    }
	
	// Update is called once per frame
	void Update () {
        if (!soundplayed) {
            Instantiate(explotion_sound, transform.position, transform.rotation);
            soundplayed = true;
        }
        
    }

    private void stop_explotion() {
        explotion_sprite.enabled = false;
    }
}
