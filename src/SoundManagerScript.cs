/*
 * Shared sound holder that other scripts reach through the static instance and play its clips on
 * audioSrc.
 */
using UnityEngine;

public class SoundManagerScript : MonoBehaviour {
    public AudioClip clickSound;
    public AudioClip glorySound;
    public AudioSource audioSrc;
    public static SoundManagerScript instance;

    // Use this for initialization
    void Start () {
	
        // The first instance to run Start stays as instance, and any later one is ignored.
        if (instance == null)
        {
            instance = this;
        }
        // The other scripts call audioSrc directly, so this lookup must run before the first
        // click.
        audioSrc = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Play(string Clip)
    {
        // Only "gold" plays a sound, and any other name does nothing.
        switch(Clip)
        {
            case "gold":
                audioSrc.PlayOneShot(clickSound, 1f);
                break; 
        }
    }
}
