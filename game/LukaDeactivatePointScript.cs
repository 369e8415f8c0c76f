/*
 * Deactivates the parent once this marker leaves every camera's view, and also disables the
 * parent's UIPanel when the TutorailScene pref is 0.
 */
using UnityEngine;

public class LukaDeactivatePointScript : MonoBehaviour {
	
	
	void OnBecameInvisible()
	{
		
		if(transform.parent.gameObject.activeSelf)
		{
		transform.parent.gameObject.active=false;
		if(PlayerPrefs.GetInt("TutorailScene")==0)
			transform.parent.GetComponent<UIPanel>().enabled=false;
		
		}
	}
}
