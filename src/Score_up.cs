/*
 * While a "Player"-tagged collider is inside this trigger, the scene's surf_score gets
 * Upspeed(speed, levelup) every rendered frame; the flag is set on enter and cleared on exit.
 */
using UnityEngine;

public class Score_up : MonoBehaviour {

    public int point;
    public int speed;
    public int levelup;
    private bool up;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (up == true)
        {
            FindObjectOfType<surf_score>().Upspeed(speed, levelup);
        }
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            up = true;
        }

    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            up = false;
        }
    }
}
