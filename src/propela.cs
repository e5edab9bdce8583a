/*
 * While pro_on is set, spins its object every rendered frame by a random angle between speedA and
 * speedB degrees. getOn turns the spin on, plays eve0, spawns the ivent prefab at (3, -4) and
 * starts a timer that plays puni at 5 and 10 seconds. getOff stops the spin and sets a fixed
 * 110-degree angle.
 */
using UnityEngine;
using System.Collections;
using System;

public class propela : MonoBehaviour {

    public float speedA;
    public float speedB;
    public bool pro_on = false;

    public GameObject ivent;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (pro_on)
        {

            transform.Rotate(0, 0, UnityEngine.Random.Range(speedA, speedB));

            Debug.Log("spin");

        }

	}

    public void getOn()
    {
        pro_on = true;

        SoundManager.Instance.PlaySE(SEName.eve0);
        Instantiate(ivent, new Vector2(3, -4), Quaternion.Euler(0, 0, 0));

        StartCoroutine("WaitForIt");
    }

    public void getOff()
    {
        pro_on = false;
        transform.rotation = Quaternion.Euler(0, 0, 110);
    }

    IEnumerator WaitForIt()
    {

        yield return new WaitForSeconds(5);
        SoundManager.Instance.PlaySE(SEName.puni);
        yield return new WaitForSeconds(5);
        SoundManager.Instance.PlaySE(SEName.puni);
        yield return new WaitForSeconds(5);

    }
}
