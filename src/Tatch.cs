/*
 * While a "Player"-tagged collider stays in this trigger, the scene's surf_score gets Upspeed(0,
 * 0) every physics step.
 */
using UnityEngine;

public class Tatch : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            Debug.Log("Countdown");
            FindObjectOfType<surf_score>().Upspeed(0, 0);
        }

    }
}
