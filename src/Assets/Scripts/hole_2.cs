using UnityEngine;

public class hole_2 : MonoBehaviour {
    public Transform target;
    private Vector3 hole_object;
    private Vector3 yao_object;
    private hole hole_script;

    // Use this for initialization
    void Start () {
        target = GameObject.FindWithTag("coll1_yao").transform; //ngambil target dari tag yaoming
        hole_script = GetComponent<hole>();
    }
	
	// Update is called once per frame
	void Update () {
        hole_object = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
        yao_object = new Vector3(target.position.x, target.position.y, target.position.z); //nyatain posisi y yaoming sebagai target

        //DYNAMIC Z POSITION
        if (yao_object.y > hole_object.y) {
            transform.position = new Vector3(transform.position.x, transform.position.y, 3);
        }

        if (yao_object.y <= hole_object.y) {
            transform.position = new Vector3(transform.position.x, transform.position.y, 8);
        }

        // After the hole is hit, it stays at z 8. Only this component is removed; the hole object
        // remains.
        if (hole_script.barrier) {
            Debug.Log("break_hole");
            transform.position = new Vector3(transform.position.x, transform.position.y, 8);
            Destroy(this);
        }

    }
}
