using UnityEngine;
using System.Collections;

public class SurfRetry : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if ((Input.GetButtonDown("Fire2")))
        {
            StartCoroutine("kettei");
        }

	}

    IEnumerator kettei()
    {
        SoundManager.Instance.PlaySE(3);
        // Two half-second waits, so the current scene reloads about one second after the sound.
        for (int i = 1; i < 3; i++)
        {
            yield return new WaitForSeconds(0.5f);
        }
        Application.LoadLevel(Application.loadedLevel);
    }
}
