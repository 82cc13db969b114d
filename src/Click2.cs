/*
 * Works the same way as Click, but keeps a separate second total that countdown compares against
 * Click's total.
 */
using UnityEngine;
using UnityEngine.UI;

public class Click2 : MonoBehaviour {
    public Text goldDisplay2;
    public int gold2 = 0;
    public int goldperclick2 = 1;
	
	// Update is called once per frame
	void Update () {
        goldDisplay2.text = " " + gold2;

    }
    public void Clicked()
    {
        // Needs SoundManagerScript.instance to have been set in its Start, or this call throws.
        SoundManagerScript.instance.audioSrc.PlayOneShot(SoundManagerScript.instance.clickSound, 1f);
        gold2 += goldperclick2;
    }
}
