using UnityEngine;

public class awa : MonoBehaviour {

    public float X;
    public float Y;

	// Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Finish")
        {
            // Touching a Finish-tagged collider sends this object back to the inspector-set X, Y.
            transform.position = new Vector2(X, Y); 
        }
    }
}
