/*
 * Main-menu controller. On start it shows the ad banner when ads are on and caches the store and
 * score scripts. On each enable it sets the three life-head sprites from the chosen character,
 * shows the coin and high-score totals, and arms the back key after one second. A back press then
 * either opens the rate dialog on every third press or goes through the ad-or-quit path, which
 * also ends the analytics session. The remaining handlers switch between the menu, store and
 * character screens.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class MenuBackHandleScript : MonoBehaviour
{
	private bool backValue;
	public GameObject RateDialogBox;
	public GameObject MainManu;
	public GameObject StoreMenu;
	public GameObject MeCharacterHUD;
	public GameObject HighScoreBordLabel;
	public GameObject GiftDailyCoinHUD;
	private ScoreManager scoreScript;
	private ScrollViewScript scrollscript;

	private bool isReady;
	public UISprite Head1;
	public UISprite Head2;
	public UISprite Head3;
	public UILabel totalCoins;
	public ClickManagerHUD clickManagerHUD;
	public GameObject startAppGO;
	private void Start ()
	{
			startAppGO.SetActive (false);
		if (PlayerPrefs.GetInt ("AdRemoved") == 0) {
				AppLovin.ShowAd (-30000, -40000);
		}
		scrollscript = StoreMenu.GetComponent <ScrollViewScript> ();
		scoreScript = GameObject.Find ("GameManager").GetComponent<ScoreManager> ();
		// Set to 1 here and cleared again in OnApplicationQuit.
		if (PlayerPrefs.GetInt ("ShowAdd") == 0) {
				PlayerPrefs.SetInt ("ShowAdd", 1);
		}
	}

	void appFloodAd ()
	{
			int random = UnityEngine.Random.Range (0, 2);
			if (random == 0) {

			} else if (random == 1) {

			}
	}

	void OnEnable ()
	{
			// Values other than 0, 1 and 2 leave the head sprites as they are.
			if (PlayerPrefs.GetInt ("PlayerTexture") == 0) {
					Head1.spriteName = "life-indicator_color";
					Head2.spriteName = "life-indicator_color";
					Head3.spriteName = "life-indicator_color";
			} else if (PlayerPrefs.GetInt ("PlayerTexture") == 1) {
					Head1.spriteName = "Lina_head";
					Head2.spriteName = "Lina_head";
					Head3.spriteName = "Lina_head";
			} else if (PlayerPrefs.GetInt ("PlayerTexture") == 2) {
					Head1.spriteName = "Wola_head";
					Head2.spriteName = "Wola_head";
					Head3.spriteName = "Wola_head";
			}
			// While FirstTimeInstall holds no text, each enable sets the coin total to 5000,
			// replacing any stored total.
			if (PlayerPrefs.GetString ("FirstTimeInstall").Equals (string.Empty)) {
					PlayerPrefs.SetInt ("TotalCoinOnGameOver", 5000);
			}
			totalCoins.text = PlayerPrefs.GetInt ("TotalCoinOnGameOver").ToString ();
			HighScoreBordLabel.GetComponent <TextMesh> ().text = PlayerPrefs.GetInt ("HighScore").ToString ();
		
			// Started by name; escape is ignored until backValue turns true a second later, and
			// OnDisable clears the flag again.
			StartCoroutine ("WaitAndPrint");
	}

	void OnDisable ()
	{
			backValue = false;

	}

	IEnumerator WaitAndPrint ()
	{
			yield return new WaitForSeconds (1.0f);
			backValue = true;
	}
		

	void Update ()
	{

			if (Input.GetKeyDown ("escape") && !GiftDailyCoinHUD.activeSelf && backValue) {
					// The counter is incremented before the test, so presses 3, 6 and 9 open the
					// rate dialog as long as the rate button has never been clicked. Every other
					// press takes the ad-or-quit path.
					PlayerPrefs.SetInt ("RateAppDialog", PlayerPrefs.GetInt ("RateAppDialog") + 1);
					if (PlayerPrefs.GetInt ("RateAppDialog") % 3 == 0 && PlayerPrefs.GetInt ("RateButtonClick") == 0) {
							RateDialogBox.SetActiveRecursively (true);
					} else {
							// With a carrier or LAN connection and ads still on, the ad is shown
							// and the app keeps running; in all other cases it quits. On this path
							// the analytics timed event and session are ended either way.
							if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
									if (PlayerPrefs.GetInt ("AdRemoved") == 0) {
											StartApp.StartAppWrapper.showAd (true);
									} else {
										Application.Quit ();
									}
							} else {
								Application.Quit ();
							}
							clickManagerHUD.mNerdFlurry.EndTimedEvent ("Night Surfer Event");
							clickManagerHUD.mNerdFlurry.EndSession ();
					}
			}
	}
	void OnApplicationQuit ()
	{
			PlayerPrefs.SetInt ("appflood", 0);
			PlayerPrefs.SetInt ("ShowAdd", 0);
	}

	void RateLaterButton ()
	{
			// This bump shifts the every-third cycle: if the dialog showed at 3, it moves to 4,
			// and the dialog returns on the second back press after this.
			int rateAppDialogBoxShowTime = PlayerPrefs.GetInt ("RateAppDialog") + 1;
			PlayerPrefs.SetInt ("RateAppDialog", rateAppDialogBoxShowTime);
			if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
					if (PlayerPrefs.GetInt ("AdRemoved") == 0) {
							StartApp.StartAppWrapper.showAd (true);
					} else {
							Application.Quit ();
					}
			} else {
					Application.Quit ();
			}
	}
		

	void MainMenuAddCoinClick ()
	{
			MainManu.SetActive (false);
			StoreMenu.SetActive (true);
			scrollscript.performStoreButtonOnClick ();

	}
	
	public void MainMenuMeButtonOnClick ()
	{
			PlayerPrefs.SetInt ("CheckAdd", 0);
			MainManu.SetActive (false);
			MeCharacterHUD.SetActive (true);
	}

	/// <summary>
	/// Hides one head per call, working from the right: 1 hides Head3, 2 hides Head2 and 3 hides
	/// Head1. Any other count changes nothing.
	/// </summary>
	public void ShowLife (int lifeCount)
	{
			if (lifeCount == 1) {
					Head3.enabled = false;
			} else if (lifeCount == 2) {
					Head2.enabled = false;
			} else if (lifeCount == 3) {
					Head1.enabled = false;
			}
	}

	void ShowRateLink ()
	{
			// Opens the store page, closes the dialog and sets RateButtonClick, so the back key
			// stops showing the dialog.
			Application.OpenURL ("market://details?id=com.velnono.nightsurfer");
			RateDialogBox.SetActive (false);
			PlayerPrefs.SetInt ("RateButtonClick", 1);
	}



	void OnApplicationPause (bool pauseStatus)
	{
	}
}
