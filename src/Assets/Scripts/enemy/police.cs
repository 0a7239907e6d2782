/*
 * Runs a police pass in three phases driven by flags. While transition is set, the siren sounds
 * and the object drives right until it is within maxdistance_x of the target. It then shows the
 * balloon for a while. Finally it drives left until it is farther than maxdistance_x2, where the
 * siren and transition_back turn off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class police : MonoBehaviour
{
    public Transform target;
    public GameObject balloon;
    public float movespeed;
    public float movespeed_back;
    public float timerstay;
    public float maxdistance_x;
    public float maxdistance_x2;
    public bool transition;
    public bool transition_back;
    public bool soundplayed;
    
    public AudioSource sirene_sound;

    void Start()
    {
    }

    void Update()
    {
        // ariz    
        if(transition == true)
        {
            sirene_sound.enabled = true;

            Vector3 distance1 = target.position - transform.position;
            if(Mathf.Abs(distance1.x) > maxdistance_x)
            {
                transform.Translate(new Vector3(1, 0, 0) * movespeed * Time.deltaTime);
            }
        }
        Vector3 distance = target.position - transform.position;
        if(Mathf.Abs(distance.x) <= maxdistance_x )
        {
            transition = false;
            balloon.SetActive(true);
            // Counts frames, not seconds: at 60 frames per second the 400-frame stay lasts about
            // 6.7 seconds.
            timerstay ++;
            if(timerstay >= 400)
            {
                balloon.SetActive(false);
                timerstay = 0f;
                transition_back = true;
            }
        }

        //geri
        if(transition_back == true)
        {
            transform.Translate(new Vector3(-1, 0, 0) * movespeed_back * Time.deltaTime);
        }
        // Checked every frame, not only while retreating.
        if(Mathf.Abs((target.position - transform.position).x) > maxdistance_x2)
        {
            sirene_sound.enabled = false;
            transition_back = false;
        }
    }
}
