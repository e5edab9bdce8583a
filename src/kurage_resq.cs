using UnityEngine;
using System.Collections;

public class kurage_resq : MonoBehaviour {

    public float X;
    public float Y;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Stay repeats every physics step, so waits may stack. The object goes about 0.1 s after first
    /// contact.
    /// </summary>
    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "Respawn")
        {
            StartCoroutine("WaitForIt");

        }
    }

    IEnumerator WaitForIt()
    {

        yield return new WaitForSeconds(0.1f);
        Destroy(gameObject);
    }
}
