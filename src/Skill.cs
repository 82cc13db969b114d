/*
 * Each of the two cooldown skills takes gold from one counter, 35 from Click2 or 10 from Click,
 * then refills its image and drains it each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skill : MonoBehaviour {
    public Click2 Gold2;
    public Click Gold;
    public Image Skill1;
    public Image Skill2;
	
	// Update is called once per frame
	void Update () {
        // Drains per frame, not per second, so skill 1 takes about 300 frames to be ready again
        // and skill 2 about 1000.
        if (Skill1.fillAmount > 0)
            Skill1.fillAmount -= 0.0033333332f;
        if (Skill2.fillAmount > 0)
            Skill2.fillAmount -= 0.0009999999f;
    }
    public void Clicked(int i)
    {
        if (i == 1)
        {
            if (Skill1.fillAmount <= 0)
            {

                Gold2.gold2 -= 35;
                Skill1.fillAmount = 1;
            }
        }
        else if (i == 2)
        {
            if (Skill2.fillAmount <= 0)
            {
                Gold.gold -= 10;
                Skill2.fillAmount = 1; 
            }
        }
        
    }
}
