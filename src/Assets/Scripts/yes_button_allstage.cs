/*
 * Retry button whose prevN flags choose what a click does. prev1 always reloads the current scene.
 * prev2 to prev12 reload it while score_sistem.failed_number is below 3; otherwise prevN loads
 * stage_(N-1), resets failed_number and takes 20 points off total_score once. Hovering swaps yes_1
 * for yes_2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class yes_button_allstage : MonoBehaviour {
	public GameObject yes_1;
	public GameObject yes_2;
	public bool prev1;
	public bool prev2;
	public bool prev3;
	public bool prev4;
	public bool prev5;
	public bool prev6;
	public bool prev7;
	public bool prev8;
	public bool prev9;
	public bool prev10;
	public bool prev11;
	public bool prev12;
	public bool decscore;
	/// <summary>
	/// Found by tag in Start. score_sistem calls DontDestroyOnLoad on itself, so its counters
	/// survive the scene loads made here.
	/// </summary>
	private score_sistem prevstage;
	
	// Use this for initialization
	void Start () {
		yes_1.SetActive(true);
		yes_2.SetActive(false);
		prevstage = GameObject.FindWithTag ("score_sistem").GetComponent<score_sistem>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown () {
		// The flag checks are separate ifs, so if several prevN flags were set, each one would run
		// in order within the same click.
		if (prev1 == true)
		{
			// prev1 has no failed_number check and never changes the score.
			SceneManager.LoadScene (Application.loadedLevel);
		}
		if (prev2 == true)
		{
			// Below 3 failures the same stage reloads and failed_number is left as it is; from 3
			// on, the player is sent back one stage.
			if(prevstage.failed_number < 3)
			{
				SceneManager.LoadScene (Application.loadedLevel);
			}
			else
			{
				// LoadScene takes effect after this frame, so the reset and deduction below still
				// run against the persisting score_sistem.
				SceneManager.LoadScene ("stage_1");
				prevstage.failed_number = 0;
				// decscore belongs to this button instance, so repeated clicks before the new
				// scene loads deduct only once. Example: total_score 50 becomes 30.
				if (decscore == false)
				{
					prevstage.total_score = prevstage.total_score - 20;
					decscore = true;
				}
			}
		}
		if (prev3 == true)
		{
			if(prevstage.failed_number < 3)
			{
				SceneManager.LoadScene (Application.loadedLevel);
			}
			else
			{
				// Same pattern as prev2, one stage further: prev3 goes back to stage_2.
				SceneManager.LoadScene ("stage_2");
				prevstage.failed_number = 0;
				if (decscore == false)
				{
					prevstage.total_score = prevstage.total_score - 20;
					decscore = true;
				}
			}
		}
		if (prev4 == true)
		{
			if(prevstage.failed_number < 3)
			{
				SceneManager.LoadScene (Application.loadedLevel);
			}
			else
			{
				SceneManager.LoadScene ("stage_3");
				prevstage.failed_number = 0;
				if (decscore == false)
				{
					prevstage.total_score = prevstage.total_score - 20;
					decscore = true;
				}
			}
		}
		if (prev5 == true)
		{
			if(prevstage.failed_number < 3)
			{
				SceneManager.LoadScene (Application.loadedLevel);
			}
			else
			{
				SceneManager.LoadScene ("stage_4");
				prevstage.failed_number = 0;
				if (decscore == false)
				{
					prevstage.total_score = prevstage.total_score - 20;
					decscore = true;
				}
			}
		}
		if (prev6 == true)
		{
			if(prevstage.failed_number < 3)
			{
				SceneManager.LoadScene (Application.loadedLevel);
			}
			else
			{
				SceneManager.LoadScene ("stage_5");
				prevstage.failed_number = 0;
				if (decscore == false)
				{
					prevstage.total_score = prevstage.total_score - 20;
					decscore = true;
				}
			}
		}
		if (prev7 == true)
		{
			if(prevstage.failed_number < 3)
			{
				SceneManager.LoadScene (Application.loadedLevel);
			}
			else
			{
				SceneManager.LoadScene ("stage_6");
				prevstage.failed_number = 0;
				if (decscore == false)
				{
					prevstage.total_score = prevstage.total_score - 20;
					decscore = true;
				}
			}
		}
		if (prev8 == true)
		{
			if(prevstage.failed_number < 3)
			{
				SceneManager.LoadScene (Application.loadedLevel);
			}
			else
			{
				SceneManager.LoadScene ("stage_7");
				prevstage.failed_number = 0;
				if (decscore == false)
				{
					prevstage.total_score = prevstage.total_score - 20;
					decscore = true;
				}
			}
		}
		if (prev9 == true)
		{
			if(prevstage.failed_number < 3)
			{
				SceneManager.LoadScene (Application.loadedLevel);
			}
			else
			{
				SceneManager.LoadScene ("stage_8");
				prevstage.failed_number = 0;
				if (decscore == false)
				{
					prevstage.total_score = prevstage.total_score - 20;
					decscore = true;
				}
			}
		}
		if (prev10 == true)
		{
			if(prevstage.failed_number < 3)
			{
				SceneManager.LoadScene (Application.loadedLevel);
			}
			else
			{
				SceneManager.LoadScene ("stage_9");
				prevstage.failed_number = 0;
				if (decscore == false)
				{
					prevstage.total_score = prevstage.total_score - 20;
					decscore = true;
				}
			}
		}
		if (prev11 == true)
		{
			if(prevstage.failed_number < 3)
			{
				SceneManager.LoadScene (Application.loadedLevel);
			}
			else
			{
				SceneManager.LoadScene ("stage_10");
				prevstage.failed_number = 0;
				if (decscore == false)
				{
					prevstage.total_score = prevstage.total_score - 20;
					decscore = true;
				}
			}
		}
		if (prev12 == true)
		{
			if(prevstage.failed_number < 3)
			{
				SceneManager.LoadScene (Application.loadedLevel);
			}
			else
			{
				// prev12 is the last case and sends the player back to stage_11.
				SceneManager.LoadScene ("stage_11");
				prevstage.failed_number = 0;
				if (decscore == false)
				{
					prevstage.total_score = prevstage.total_score - 20;
					decscore = true;
				}
			}
		}
	}
	
	void OnMouseOver () {
		// Hovering shows yes_2 in place of yes_1; OnMouseExit swaps them back.
		yes_1.SetActive(false);
		yes_2.SetActive(true);
	}
	
	void OnMouseExit () {
		yes_1.SetActive(true);
		yes_2.SetActive(false);
	}
}
