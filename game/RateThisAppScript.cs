/*
 * Preloads an ad through the ad SDK on start unless ads have been removed.
 */
using UnityEngine;

public class RateThisAppScript : MonoBehaviour
{
	void Start ()
	{
			if (PlayerPrefs.GetInt ("AdRemoved") == 0) {
					StartApp.StartAppWrapper.loadAd ();
			}
	}
	
	void Update ()
	{
	
	}
}
