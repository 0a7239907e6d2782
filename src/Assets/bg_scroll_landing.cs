using UnityEngine;

public class bg_scroll_landing : MonoBehaviour
{
    public float speed;
    Vector2 offset;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The offset comes from Time.time, not an accumulated value, so changing speed at runtime
        // makes the texture jump.
        offset = new Vector2(Time.time * speed, 0);
        GetComponent<Renderer>().material.mainTextureOffset = offset;
    }
}
