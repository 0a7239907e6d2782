using UnityEngine;

public class blinking_caution : MonoBehaviour
{
    public AudioSource alarm_sound;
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
            alarm_sound.Stop();
        }
    }
    
    /// <summary>
    /// The alarm plays only while the player is alive. Update stops it once health reaches zero.
    /// </summary>
    void alarm()
    {
        if(yao_script.yao_health>0)
        {
            alarm_sound.Play();
        }
    }
}
