/*
 * Turns a clickable object into a quit button, swapping between two visuals as the mouse enters
 * and leaves.
 */
using UnityEngine;

public class exit_game_button : MonoBehaviour {
    public GameObject exit_1;
    public GameObject exit_2;
    // Use this for initialization
    void Start () {
        exit_1.SetActive(true);
        exit_2.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    private void OnMouseDown() {
        // This has no effect when running inside the Unity editor.
        Application.Quit();
    }
    private void OnMouseOver() {
        exit_1.SetActive(false);
        exit_2.SetActive(true);
    }
    private void OnMouseExit() {
        exit_1.SetActive(true);
        exit_2.SetActive(false);
    }
}
