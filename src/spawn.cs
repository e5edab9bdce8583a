/*
 * Spawns randomly chosen prefabs from its arrays on timers. Start begins a burst of some objects
 * from awa at this object's position, one every 0.01 seconds. Each event coroutine plays eve0,
 * places its ivent object at (3, -4), then emits a fixed or configured number of objects from one
 * array, either at (-12, 9) or at this object. WaitForItT chains four such sequences with no sound
 * or ivent object. The coroutines run only when started through StartCoroutine.
 */
using UnityEngine;
using System.Collections;
using System;

public class spawn : MonoBehaviour {

    public GameObject[] awa;
    public GameObject[] awa2;
    public GameObject[] awaG;
    public GameObject[] awaK;
    public GameObject[] awaKG;

    public GameObject[] awaK2;
    public GameObject[] awaKK;
    public GameObject[] awaKKK;

    public GameObject ivent2;
    public GameObject iventG;
    public GameObject iventK;
    public GameObject iventKG;

    public GameObject iventK2;
    public GameObject iventKK;
    public GameObject iventKKK;
    public int some;
    public int some2;
    public int some3;

    public int niko;

	// Use this for initialization
	void Start () {

        StartCoroutine("WaitForIt");
             
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator WaitForIt()
    {
        for (int i = 0; i < some; i++)
        {
            yield return new WaitForSeconds(0.01f);
            // Random.Range with ints excludes its upper bound, so K is always a valid index into a
            // non-empty array.
            int K = UnityEngine.Random.Range(0, this.awa.Length);
            Instantiate(awa[K], transform.position, transform.rotation);

        }
    }

    /// <summary>
    /// Emits some2 objects half a second apart; with some2 6, the last appears three seconds after
    /// the call.
    /// </summary>
    public IEnumerator WaitForIt2()
    {

        SE();

        Instantiate(ivent2, new Vector2 (3,-4), transform.rotation);
        Debug.Log("takasio");

        for (int i = 0; i < some2; i++)
        {
            yield return new WaitForSeconds(0.5f);

            int K = UnityEngine.Random.Range(0, awa2.Length);
            Instantiate(awa2[K], new Vector2(-12, 9), transform.rotation);

        }
    }

    public IEnumerator WaitForItG()
    {
        SE();

        Instantiate(iventG, new Vector2 (3,-4), transform.rotation);

        for (int i = 0; i < 10; i++)
        {
            yield return new WaitForSeconds(0.5f);

            int K = UnityEngine.Random.Range(0, awaG.Length);
            Instantiate(awaG[K], new Vector2(-12, 9), transform.rotation);

        }
    }

    public IEnumerator WaitForItK()
    {
        SE();

        Instantiate(iventK, new Vector2(3, -4), transform.rotation);

        for (int i = 0; i < 5; i++)
        {
            yield return new WaitForSeconds(0.5f);

            int K = UnityEngine.Random.Range(0, awaK.Length);
            Instantiate(awaK[K], new Vector2(-12, 9), transform.rotation);

        }
    }

    public IEnumerator WaitForItKG()
    {
        SE();

        Instantiate(iventKG, new Vector2(3, -4), transform.rotation);

        // One object per second at this object's own position, with the count taken from some3.
        for (int i = 0; i < some3; i++)
        {
            yield return new WaitForSeconds(1f);

            int K = UnityEngine.Random.Range(0, awaKG.Length);
            Instantiate(awaKG[K], transform.position, transform.rotation);

        }
    }


    public IEnumerator WaitForItK2()
    {
        SE();

        Instantiate(iventK2, new Vector2(3, -4), transform.rotation);

        for (int i = 0; i < 5; i++)
        {
            yield return new WaitForSeconds(1f);

            int K = UnityEngine.Random.Range(0, awaK2.Length);
            Instantiate(awaK2[K], transform.position, transform.rotation);

        }
    }

    public IEnumerator WaitForItKK()
    {
        SE();

        Instantiate(iventKK, new Vector2(3, -4), transform.rotation);

        for (int i = 0; i < 10; i++)
        {
            yield return new WaitForSeconds(1f);

            int K = UnityEngine.Random.Range(0, awaKK.Length);
            Instantiate(awaKK[K], new Vector2(-12, 9), transform.rotation);

        }
    }

    public IEnumerator WaitForItKKK()
    {
        SE();

        Instantiate(iventKKK, new Vector2(3, -4), transform.rotation);

        // The loop runs once: after one second a single awaKKK object appears at (9, 31) and eve3
        // plays, on top of the eve0 played on entry.
        for (int i = 0; i < 1; i++) 
        {
            yield return new WaitForSeconds(1f);

            int K = UnityEngine.Random.Range(0, awaKKK.Length);
            Instantiate(awaKKK[K], new Vector2(9, 31), transform.rotation);

            SoundManager.Instance.PlaySE(SEName.eve3);

        }
    }

    /// <summary>
    /// The four sequences run one after another inside one coroutine: some2 from awa2 and niko each
    /// from awaK and awaG every half second, then some3 from awaKG every second at this position.
    /// With some2 4, niko 2 and some3 3, the run takes 2 + 1 + 1 + 3 = 7 seconds.
    /// </summary>
    public IEnumerator WaitForItT()
    {

        {

            for (int i = 0; i < some2; i++)
            {
                yield return new WaitForSeconds(0.5f);

                int K = UnityEngine.Random.Range(0, awa2.Length);
                Instantiate(awa2[K], new Vector2(-12, 9), transform.rotation);

            }
        }
        {
            for (int i = 0; i < niko; i++)
            {
                yield return new WaitForSeconds(0.5f);

                int K = UnityEngine.Random.Range(0, awaK.Length);
                Instantiate(awaK[K], new Vector2(-12, 9), transform.rotation);

            }
        }

        {
            for (int i = 0; i < niko; i++)
            {
                yield return new WaitForSeconds(0.5f);

                int K = UnityEngine.Random.Range(0, awaG.Length);
                Instantiate(awaG[K], new Vector2(-12, 9), transform.rotation);

            }
        }
        {
            for (int i = 0; i < some3; i++)
            {
                yield return new WaitForSeconds(1f);

                int K = UnityEngine.Random.Range(0, awaKG.Length);
                Instantiate(awaKG[K], transform.position, transform.rotation);

            }
        }

    }

    /// <summary>
    /// Each event coroutine except WaitForItT calls this first, before placing its ivent object.
    /// </summary>
    public void SE()
    {
        SoundManager.Instance.PlaySE(SEName.eve0);
    }

}
