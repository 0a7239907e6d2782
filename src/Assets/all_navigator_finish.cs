/*
 * Shows score_sistem.total_score on the final screen and grades it each frame: 400 or less is D,
 * 401 to 800 is C, 801 to 1200 is B, and above 1200 is A, so for example 950 gives B.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;


public class all_navigator_finish : MonoBehaviour
{
    Text final_score;
    Text final_range;
    score_sistem sistem_score;
    // Start is called before the first frame update
    void Start()
    {
        // The three lookups by tag need their objects present when Start runs.
        sistem_score = GameObject.FindWithTag("score_sistem").GetComponent<score_sistem>();
        final_score = GameObject.FindWithTag("final_score").GetComponent<Text>();
        final_range = GameObject.FindWithTag("final_range").GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // The four ranges do not overlap, so exactly one letter is written each frame.
        if(sistem_score.total_score <= 400)
        {
            final_range.text = "D";
        }
        if(sistem_score.total_score > 400 && sistem_score.total_score <= 800)
        {
            final_range.text = "C";
        }
        if(sistem_score.total_score > 800 && sistem_score.total_score <= 1200)
        {
            final_range.text = "B";
        }
        if(sistem_score.total_score > 1200)
        {
            final_range.text = "A";
        }
        final_score.text = sistem_score.total_score.ToString();
        final_range.text.ToString();
    }
}
