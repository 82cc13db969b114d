using UnityEngine;


public class BGM : MonoBehaviour {
    
    // Use this for initialization
    void Start () {
	// Keeps the music object alive across scene loads so playback is not restarted.
	DontDestroyOnLoad(gameObject);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
