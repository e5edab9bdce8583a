/*
 * Destroys its object after a random delay between Des and Des2 seconds, drawn once at start.
 */
using UnityEngine;
using System.Collections;

public class kieru : MonoBehaviour {

    public float Des;
    public float Des2;

	// Use this for initialization
	void Start () {


        StartCoroutine("WaitForIt");

	}

    IEnumerator WaitForIt()
    {
        yield return new WaitForSeconds(Random.Range(Des, Des2));
        Destroy(gameObject);
    }
}
