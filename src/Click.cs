/*
 * Adds goldperclick to gold on each Clicked call, plays the shared click sound, and shows the
 * total in the label every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Click : MonoBehaviour {
    public Text goldDisplay;
    public int gold = 0;
    public int goldperclick = 1;
	
	// Update is called once per frame
	void Update () {
        goldDisplay.text = " "+ gold;
    }
    public void Clicked()
    {
        gold += goldperclick;
        SoundManagerScript.instance.audioSrc.PlayOneShot(SoundManagerScript.instance.clickSound, 1f);
    }
}
