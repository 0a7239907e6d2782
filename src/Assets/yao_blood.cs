/*
 * Shows one of three heart objects from bike_yao.yao_health: exactly 30, 20 or 10 selects heart3,
 * heart2 or heart1, and zero or below hides all three.
 */
using UnityEngine;

public class yao_blood : MonoBehaviour
{
    public GameObject heart3;
    public GameObject heart2;
    public GameObject heart1;
    public int health;
    public bool finish_this;

    bike_yao yao_script;
    // Start is called before the first frame update
    void Start()
    {
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
    }

    // Update is called once per frame
    void Update()
    {
        // The matches are exact, so any other positive value, such as 25, leaves the previous
        // hearts unchanged.
        if (yao_script.yao_health == 30)
        {
            heart3.SetActive(true);
            heart2.SetActive(false);
            heart1.SetActive(false);
        }
        if (yao_script.yao_health == 20)
        {
            heart3.SetActive(false);
            heart2.SetActive(true);
            heart1.SetActive(false);
        }
        if (yao_script.yao_health == 10)
        {
            heart3.SetActive(false);
            heart2.SetActive(false);
            heart1.SetActive(true);
        }
        if (yao_script.yao_health <= 0)
        {
            heart3.SetActive(false);
            heart2.SetActive(false);
            heart1.SetActive(false);
        }

        if(finish_this==true)
        {
            // Setting finish_this destroys this object on its next Update.
            Destroy(this.gameObject);
        }
    }
}
