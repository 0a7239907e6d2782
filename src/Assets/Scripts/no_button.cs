using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// no_1 and no_2 swap on hover. A click loads landing_page at once, with no loading screen or
/// delay.
/// </summary>
public class no_button : MonoBehaviour {

	public GameObject no_1;
	public GameObject no_2;

	// Use this for initialization
	void Start () {
		no_1.SetActive (true);
		no_2.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{

		SceneManager.LoadScene ("landing_page");
	}
	
	void OnMouseOver()
	{
		no_1.SetActive (false);
		no_2.SetActive (true);
	}
	
	void OnMouseExit()
	{
		no_1.SetActive (true);
		no_2.SetActive (false);
	}
	
	
}
