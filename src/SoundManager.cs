using UnityEngine;

public enum SEName
{
    Damage,
    eve0,
    puni,
    eve3,
}

public class SoundManager : MonoBehaviour {

    public AudioClip[] se;

    // Looked up when asked, so it is the SoundManager of the level loaded now.
    public static SoundManager Instance
    {
        get { return FindObjectOfType<SoundManager>(); }
    }

    public void PlaySE(int index)
    {
        GetComponent<AudioSource>().PlayOneShot(se[index]);
    }

    public void PlaySE(SEName name)
    {
        PlaySE((int)name);
    }
}
