/*
 * About one second after Jump is pressed, plays sound effect 3 and then loads the "Menu" scene;
 * the loop gives two half-second waits.
 */
using UnityEngine;
using System.Collections;

public class SurfGiveup : MonoBehaviour {

    public string stage;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if ((Input.GetButtonDown("Jump")))
        {
            StartCoroutine("kettei");
        }

	}

    IEnumerator kettei()
    {
        SoundManager.Instance.PlaySE(3);
        for (int i = 1; i < 3; i++)
        {
            yield return new WaitForSeconds(0.5f);
        }
        Application.LoadLevel("Menu");
    }
}
