/*
 * An "Enemy" hit shows a fixed pink tint, plays the damage sound and puts the scene's momo_right
 * into knock-back for one second. At other times the tint follows ts, written by momo_right.
 * WaitForIt2 is the three-second version that momo_right starts by name.
 */
using UnityEngine;
using System.Collections;

public class body_hanteiR : MonoBehaviour {

    SpriteRenderer renderer;


    public bool damage;
    public float ts=1;

    // Use this for initialization
    void Start()
    {
        renderer = gameObject.GetComponent<SpriteRenderer>();
    }
    // Update is called once per frame
    void Update()
    {
        if (damage)
        {
            renderer.material.color = new Color(1f, 0.5f, 0.5f, 1f);

        }

        else
        {

            // Update repaints every frame, so the white set at the end of a coroutine gives way to
            // this ts tint on the next frame.
            renderer.material.color = new Color(1f, ts, ts, 1f);

        }

    }



    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            SoundManager.Instance.PlaySE(SEName.Damage);
            renderer.material.color = new Color(1f, 0.5f, 0.5f, 1f);
            damage = true;
            StopCoroutine("WaitForIt");
            StartCoroutine("WaitForIt");


        }

    }


    IEnumerator WaitForIt()
    {
        FindObjectOfType<momo_right>().getDamage_on();
        yield return new WaitForSeconds(1);
        damage = false;
        FindObjectOfType<momo_right>().getDamage_off();
        renderer.material.color = new Color(1f, 1f, 1f, 1f);

    }

    IEnumerator WaitForIt2()
    {
        FindObjectOfType<momo_right>().getDamage_onA();
        yield return new WaitForSeconds(3);
        damage = false;
        FindObjectOfType<momo_right>().getDamage_offA();
        renderer.material.color = new Color(1f, 1f, 1f, 1f);

    }

}
