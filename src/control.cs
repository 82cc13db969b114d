/*
 * UI buttons call GotoPage to load the named scene.
 */
using UnityEngine;

public class control : MonoBehaviour {
    
    public void GotoPage(string sceneName)
    {
        Application.LoadLevel(sceneName);
    }
}
