/*
 * Scrolls this renderer's texture horizontally at the speed stage_speed gives each enabled
 * background, and drops that speed to 0.01 once the finish line sets stop_bg.
 */
using UnityEngine;

public class bg_scroll : MonoBehaviour {
    //level finish script
    finish_line finish_script;
    //level offset
    Vector2 offset;
    stage_speed define_speed;
    
    public bool bg1run;
    public bool bg2run;
    public bool bg3run;

	// Use this for initialization
	void Start () {
        finish_script = GameObject.FindWithTag("finish").GetComponent<finish_line>();
        define_speed = GameObject.FindWithTag("stage_speed").GetComponent<stage_speed>();
	}
	
	// Update is called once per frame
	void Update () {
        //set level1
        if (bg1run){
            // offset.x grows by deltaTime times speed, e.g. speed 0.5 at 60 fps adds about 0.0083
            // per frame; x is never reset.
            offset = new Vector2(offset.x + Time.deltaTime * define_speed.bg_speed, 0);
            GetComponent<Renderer>().material.mainTextureOffset = offset;
            if (finish_script.stop_bg){
                // Writes the shared stage_speed component, so other scripts reading bg_speed from
                // it slow too.
                define_speed.bg_speed = 0.01f;
            }
        }
        //set level2
        if (bg2run){
            // With several flags set, offset advances once per enabled flag each frame.
            offset = new Vector2(offset.x + Time.deltaTime * define_speed.bg2_speed, 0);
            GetComponent<Renderer>().material.mainTextureOffset = offset;
            if (finish_script.stop_bg){
                define_speed.bg2_speed = 0.01f;
            }
        }
        //set level3
        if (bg3run){
            offset = new Vector2(offset.x + Time.deltaTime * define_speed.bg3_speed, 0);
            GetComponent<Renderer>().material.mainTextureOffset = offset;
            if (finish_script.stop_bg){
                define_speed.bg3_speed = 0.01f;
            }
        }
	}
}
