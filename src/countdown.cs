/*
 * Runs a 60-second match timer, then once compares the two gold totals, plays the victory sound,
 * shows the winner or a draw, and shows retry.
 */
using UnityEngine;
using UnityEngine.UI;
public class countdown : MonoBehaviour {
    public Click Gold1;
    public Click2 Gold2;
    public float timeRemaining = 60;
    public Text time;
    public Text Win;
    public GameObject win;
    public GameObject retry;
    // Use this for initialization
    void Start () {
    
    }
	
	// Update is called once per frame
	void Update () {
        if (timeRemaining >= 0)
        {
            // Counts real seconds through deltaTime, and the label rounds, so 59.6 shows as 60.
            timeRemaining -= 1 * Time.deltaTime;
            time.text = timeRemaining.ToString("0");
            win.SetActive(false);
            retry.SetActive(false);

        }
            
        // Results show only when the time is between -1 and 0, and setting it to -2 afterwards
        // puts it below both checks, so this block runs only once.
        if (timeRemaining <= 0 && timeRemaining >= -1)
        {           
            SoundManagerScript.instance.audioSrc.PlayOneShot(SoundManagerScript.instance.glorySound, 1f);
            if(Gold1.gold > Gold2.gold2)
            {
                win.SetActive(true);
                Win.text = "Player 1 Win";
            }
            else if(Gold1.gold < Gold2.gold2)
            {
                win.SetActive(true);
                Win.text = "Player 2 Win";
            }
            else if(Gold1.gold == Gold2.gold2)
            {
                win.SetActive(true);
                Win.text = "Match Draw";
            }
            
            retry.SetActive(true);
            timeRemaining = -2;
        }
	}
}
