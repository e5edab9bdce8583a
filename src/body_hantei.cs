/*
 * Tints a sprite by its damage state. An "Enemy" hit starts a one-second hit state that also puts
 * the scene's momo_left into knock-back. Outside that state the tint follows ts, which momo_left
 * writes. WaitForIt2, started through Test or by name from momo_left, is the three-second version.
 */
using UnityEngine;
using System.Collections;

public class body_hantei : MonoBehaviour
{

    SpriteRenderer renderer;

    public bool damage;
    /// <summary>
    /// ts is the green and blue channel, so 1 leaves the sprite white and 0 makes it pure red.
    /// </summary>
    public float ts=1;

    // Use this for initialization
    void Start()
    {
        renderer = gameObject.GetComponent<SpriteRenderer>();

    }
    // Update is called once per frame
    void Update()
    {

        Debug.Log("ts"+ts);

        if (damage)
        {
            renderer.material.color = new Color(1f, 0.5f, 0.5f, 1f);
            
        }

        else
        {

            renderer.material.color = new Color(1f, ts, ts, 1f);
            
        }

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            SoundManager.Instance.PlaySE(SEName.Damage);
            renderer.material.color = new Color(1f, 0.5f, 0.5f, 1f);
            Debug.Log("kurage_1");
            damage = true;

            Debug.Log("kurage_2");

            Debug.Log("kurage_on");

            // Stopping by name first makes a repeat hit restart the one-second timer instead of
            // running two timers side by side.
            StopCoroutine("WaitForIt");
            StartCoroutine("WaitForIt");

            
        }




    }

    IEnumerator WaitForIt()
    {
        FindObjectOfType<momo_left>().getDamage_on();
        Debug.Log("kurage_3");
        yield return new WaitForSeconds(1);
        Debug.Log("kurage_off");
        damage = false;
        FindObjectOfType<momo_left>().getDamage_off();
        Debug.Log("kurage_4");
        renderer.material.color = new Color(1f, 1f, 1f, 1f);
        Debug.Log("kurage_5");

    }

    IEnumerator WaitForIt2()
    {
        FindObjectOfType<momo_left>().getDamage_onA();
        Debug.Log("kurage_3");
        yield return new WaitForSeconds(3);
        Debug.Log("kurage_off");
        damage = false;
        FindObjectOfType<momo_left>().getDamage_offA();
        Debug.Log("kurage_4");
        renderer.material.color = new Color(1f, 1f, 1f, 1f);
        Debug.Log("kurage_5");

    }

    public void Test()
    {

        StartCoroutine("WaitForIt2");

    }

}
