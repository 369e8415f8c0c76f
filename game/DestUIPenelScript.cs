/*
 * While TutorailScene is 0, disables the parent's UIPanel once this leaves view.
 */
using UnityEngine;

public class DestUIPenelScript : MonoBehaviour {

    void OnBecameInvisible () {

        if (PlayerPrefs.GetInt("TutorailScene") == 0)
        {
            
            transform.parent.GetComponent<UIPanel>().enabled = false;
        }
	
	}
}
