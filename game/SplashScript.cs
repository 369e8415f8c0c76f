/*
 * Splash screen. On start it preloads an ad when ads are on and flags a daily gift when the stored
 * date differs from today. It then shows one of seven power-up tips picked at random, and after
 * two seconds swaps to the story screen.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class SplashScript : MonoBehaviour
{
	public UISprite powerup;
	public UILabel FirstPowerupLabel;
	public UILabel SecondPowerupLabel;
	public GameObject SplashObject;
	public GameObject StoryScreenObject;

	void Start ()
	{
		if (PlayerPrefs.GetInt ("AdRemoved") == 0) {
			StartApp.StartAppWrapper.loadAd ();
		}
			// Compares against today's short date string in the current culture, so any mismatch
			// sets GiftAccordingToDate to 1, including when no date is stored. DailyDate is not
			// written here.
			if (!PlayerPrefs.GetString ("DailyDate").Equals (DateTime.Now.Date.ToShortDateString ())) {
					PlayerPrefs.SetInt ("GiftAccordingToDate", 1);
			}

			// Integer Random.Range excludes the top value, giving 0–6, so each case below can
			// occur and this call never reaches default.
			int randomNumber = UnityEngine.Random.Range (0, 7);
			chooseOnePowerUp (randomNumber);
			StartCoroutine (CallScreen ());
	}

	IEnumerator CallScreen ()
	{
		
			// WaitForSeconds runs on scaled time, so the swap waits longer if Time.timeScale is
			// lowered.
			yield return new WaitForSeconds (2.0f);
			StoryScreenObject.SetActive (true);
			SplashObject.SetActive (false);
	}

	void Update ()
	{

	}
    
	void chooseOnePowerUp (int number)
	{
			switch (number) {
			case 0:
					powerup.spriteName = "boost";
					FirstPowerupLabel.text = "Get the Boost power and run like Flash...";
					SecondPowerupLabel.text = string.Empty;
					break;
			case 1:
					powerup.spriteName = "CoinBag_render";
					FirstPowerupLabel.text = "A Coin Bag with bulk of stars.";
					SecondPowerupLabel.text = string.Empty;
					break;
			case 2:
					powerup.spriteName = "double_jump";
					FirstPowerupLabel.text = "Just take the power and double your jump";
					SecondPowerupLabel.text = string.Empty;
					break;
			case 3:
					powerup.spriteName = "maganet";
					FirstPowerupLabel.text = "Ahh... An easy way to collect stars";
					SecondPowerupLabel.text = string.Empty;
					break;
			case 4:
					powerup.spriteName = "multiplyer";
					FirstPowerupLabel.text = "Boost your Score with the Multiplier powerup.";
					SecondPowerupLabel.text = string.Empty;
					break;
			case 5:
					powerup.spriteName = "star";
					FirstPowerupLabel.text = "Coin Doubler can make your stars colorfull";
					SecondPowerupLabel.text = string.Empty;
					break;
			case 6:
					// Only the tornado tip uses the second label; every other case clears it.
					powerup.spriteName = "tornado";
					FirstPowerupLabel.text = "Go crazy and blow away all obstacles";
					SecondPowerupLabel.text = "on your way with twister";
					break;
			default:

					break;
			}
	}
}
