/*
 * Mission screen: hides the ad banner on start when ads are on, and returns to the main menu on
 * escape. On enable it marks the third sub-mission as checked when both named preferences hold the
 * values tested.
 */
using UnityEngine;

public class MissionBackHandleScript : MonoBehaviour
{

	public GameObject MainMenu;
	public UISprite ThirdSubmission;

	void Start ()
	{
			if (PlayerPrefs.GetInt ("AdRemoved") == 0) {
					AppLovin.HideAd ();

			} 
	}

	void Update ()
	{
			if (Input.GetKeyDown ("escape")) {
					gameObject.SetActive (false);
					MainMenu.SetActive (true);
			}
	}

	void OnEnable ()
	{
			if (PlayerPrefs.GetInt ("Mission18") == 8 && PlayerPrefs.GetInt ("TwitterLikeButton") == 1) {
					ThirdSubmission.spriteName = "button_ckecked";
			}
	}
}
