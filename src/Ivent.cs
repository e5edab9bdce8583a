using UnityEngine;

public class Ivent : MonoBehaviour {

    // A cramp on either leg starts the spawner's cramp event.
    public void Tsuru()
    {
        FindObjectOfType<spawn>().StartCoroutine("WaitForItT");
    }
}
