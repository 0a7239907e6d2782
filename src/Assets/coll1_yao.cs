/*
 * Relays boundary triggers to bike_yao: entering a collider_up or collider_down trigger clears the
 * matching up or down movement flag and raises get_coll or get_coll2.
 */
using UnityEngine;

public class coll1_yao : MonoBehaviour
{
    bike_yao yao_script;
    // Start is called before the first frame update
    void Start()
    {
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "collider_up")
        {
            yao_script.up = false;
            yao_script.get_coll = true;
        }
        if(other.gameObject.tag == "collider_down")
        {
            yao_script.down = false;
            yao_script.get_coll2 = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "collider_up")
        {
            // Exiting only lowers get_coll or get_coll2; up and down stay false, and the W and S
            // keys still move the bike.
            yao_script.get_coll = false;
        }
        if(other.gameObject.tag == "collider_down")
        {
            yao_script.get_coll2 = false;
        }
    }

}
