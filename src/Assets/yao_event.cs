/*
 * Plays the hit, throw, laugh and provocation sounds through parameterless methods called by name,
 * each only while bike_yao's health is above zero, and Update stops all four once health reaches
 * zero. anim_stop signals bike_yao to end its hit animation.
 */
using UnityEngine;

public class yao_event : MonoBehaviour
{
    public AudioSource gethit_sound;
    public AudioSource throw_sound;
    public AudioSource laugh_sound;
    public AudioSource provocate_sound;

    bike_yao yao_script;
    // Start is called before the first frame update
    void Start()
    {
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
    }

    // Update is called once per frame
    void Update()
    {
        if(yao_script.yao_health<=0)
        {
            // Stopping every frame at zero health also cuts off a sound that started just before
            // health dropped.
            gethit_sound.Stop();
            throw_sound.Stop();
            laugh_sound.Stop();
            provocate_sound.Stop();
        }
        
    }

    //----------------------------------------# Get hit Sound #------------------------------------//
    void get_hit()
    {
        if (yao_script.yao_health>0)
        {
            gethit_sound.Play();
        }
    }

    //----------------------------------------# Throw Sound #------------------------------------//
    void throw_item()
    {
        if (yao_script.yao_health>0)
        {
            throw_sound.Play();
        }
    }

    //----------------------------------------# Laugh Sound #------------------------------------//
    void laugh()
    {
        if (yao_script.yao_health>0)
        {
            laugh_sound.Play();
        }
    }

    //----------------------------------------# Provocate Sound #------------------------------------//
    void provocate()
    {
        if (yao_script.yao_health>0)
        {
            provocate_sound.Play();
        }
    }
    
    //-----------------------------# Stop the Animation #------------------------------//
    void anim_stop()
    {
        // bike_yao reads this flag each Update and clears the yao_get_hit bool while it stays
        // true; a new hit or hole sets it back to false.
        yao_script.anim_gethitstop = true;
    }
}
