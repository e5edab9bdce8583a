/*
 * Moves a leg with the axis input only while input points up-right or down-right. It counts held
 * steps in q (up-right) and a (down-right), and both decay by one per step otherwise and are
 * clamped at zero. The counts set the tint of body_hanteiR and of the body_hanteiRR on
 * "tumasaki2". Reaching tsuru starts that component's three-second coroutine, and an "Ivent"
 * object, if present, is told through Tsuru. Damage flags replace input with a fixed drift.
 */
using UnityEngine;

public class momo_right : MonoBehaviour {

	public float speed;
	public bool damage=false;


    public int q = 0;
    public int a = 0;

    public bool damageA = false;
    public int tsuru=100;

	// Use this for initialization
    void Start () {
	
	}



    void FixedUpdate()
    {
  
        // The tint is refreshed only when a count is a multiple of ten and at most tsuru, so it
        // changes in tenths for tsuru 100.
        if ((q <= tsuru) && (q % 10 == 0))
        {

            tintLeg();

        }

        if ((a <= tsuru) && (a % 10 == 0))
        {

            tintToe();

        }


        float h = Input.GetAxis("Horizontal");
        float v = Input.GetAxis("Vertical");

        if (!damage&&!damageA)
        {
            if ((h > 0) && (v > 0))
            {

                transform.Translate(Input.GetAxis("Horizontal") * speed, Input.GetAxis("Vertical") * speed, 0);

                q++;
                a--;

                // Until getDamage_offA resets q, damageA keeps this branch from running, so the
                // count cannot climb further.
                if (q >= tsuru)
                {

                    FindObjectOfType<body_hanteiR>().StartCoroutine("WaitForIt2");

                    if (GameObject.Find("Ivent") != null)
                    {
                        FindObjectOfType<Ivent>().Tsuru();

                    }

                }




            }
            else if ((h > 0) && (v < 0))
            {
                transform.Translate(Input.GetAxis("Horizontal") * speed, Input.GetAxis("Vertical") * speed, 0);

                a++;
                q--;

                if (a >= tsuru)
                {

                    FindObjectOfType<body_hanteiRR>().StartCoroutine("WaitForIt2");

                    if (GameObject.Find("Ivent") != null)
                    {
                        FindObjectOfType<Ivent>().Tsuru();

                    }

                }

            }
            else
            {

                q--;
                a--;
            }


            if (a <= 0)
            {
                a= 0;

            }


            if (q <= 0)
            {
                q = 0;
            }

        }
        else
        {

            // With damage set, the leg drifts up-left by a quarter of speed per step; with
            // damageA, it drifts down-left by half of speed.
            if (damage)
            {
                transform.Translate(-0.25f * speed, 0.25f * speed, 0);
                Debug.Log("left_down");

            }
            else　if (damageA)
            {
                transform.Translate(-0.5f * speed, -0.5f * speed, 0);

            }

        }

    }

    public void getDamage_on()
    {

        damage = true;

    }

    public void getDamage_off()
    {
        damage = false;
    }

    public void getDamage_onA()
    {

        damageA = true;

    }
    public void getDamage_offA()
    {

        q = 0;
        a = 0;
        damageA = false;

    }

    public void tintLeg()
    {
        body_hanteiR mutekila2 = this.GetComponent<body_hanteiR>();

        float m = q;

        // m is a float so the division keeps its fraction: tsuru 100 and q 40 give ts 0.6 instead
        // of 0.
        mutekila2.ts = (tsuru - m) / tsuru;
    }

    public void tintToe()
    {
        body_hanteiRR tumasaki = GameObject.Find("tumasaki2").GetComponent<body_hanteiRR>();

        float z2 = a;

        float mutekiz = (tsuru - z2) / tsuru;

        tumasaki.ts = mutekiz;


        Debug.Log("f" + mutekiz+ " q" + q);
    }

}
