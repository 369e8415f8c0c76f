/*
 * Gameplay HUD handler for the stocked special power-ups and the back key. Each ShowSpecialPowerup
 * method first needs one of PowerUpManager's two slots to be free, and three of them also refuse
 * while a clashing player power is active. If specials are enabled, it restores normal time and
 * sets the obstacle counter. When stock remains, it then triggers the power and decrements the
 * "SpecialPowerupCount" preference shown in PowerCountLabel. Refusals show a notification that
 * Invoke hides one second later. Escape opens the pause HUD unless time is already frozen.
 */
using UnityEngine;

public class GamePlayBackHanldeScript : MonoBehaviour
{
	public ClickManagerHUD clickHUD;
	public PowerUpManager power_upRef;
	public UILabel PowerCountLabel;
	public PlayerScript playrScriptReff;
	public GameObject NotificationObject;
	public float timeValue;
	private ObstacleEntryScript obstacleEntryScriptreff;
	
	private void Awake ()
	{
	}

	private void Start ()
	{
		if (PlayerPrefs.GetInt ("AdRemoved") == 0) {
				// While ads are not removed, the ad SDK banner is hidden on entering gameplay.
				AppLovin.HideAd ();
		}
	}

	private void OnEnable ()
	{	
			// Looked up on every enable, before any button handler reads obstacleEntryScriptreff.
			obstacleEntryScriptreff = GameObject.Find ("GameManager").GetComponent<ObstacleEntryScript> ();
			// While "TutorailScene" is 0, each enable resets the stock to 3, so the label shows 3.
			if (PlayerPrefs.GetInt ("TutorailScene") == 0) {
				PlayerPrefs.SetInt ("SpecialPowerupCount", 3);
			}
			PowerCountLabel.text = PlayerPrefs.GetInt ("SpecialPowerupCount").ToString ();
	}
	
	public void ShowSpecialPowerupMagnet ()
	{
			// Either free slot is enough; the request is refused only when both slots are filled.
			if (power_upRef.CurrntPower == PowerUpManager.PowerState.none || power_upRef.CurrentPower2 == PowerUpManager.PowerState.none) {
				if (PlayerPrefs.GetInt ("EnableSpacilPower") == 1) {
						// Time.timeScale and the counter are set whenever specials are enabled,
						// even when the stock check below fails and no power is granted.
						Time.timeScale = 1;
						obstacleEntryScriptreff.Counter = 8;
					if (PlayerPrefs.GetInt ("SpecialPowerupCount") > 0) {
							power_upRef.SpecialPowerMagnet ();
							// The label is read back from PlayerPrefs after the write, so a stock
							// of 3 becomes 2 and shows "2". The > 0 guard above means the stock is
							// only decremented from a positive value.
							int deductTheLifetime = PlayerPrefs.GetInt ("SpecialPowerupCount") - 1;
							PlayerPrefs.SetInt ("SpecialPowerupCount", deductTheLifetime);
							PowerCountLabel.text = PlayerPrefs.GetInt ("SpecialPowerupCount").ToString ();
					}
				}
			} else {
				NotificationObject.SetActive (true);
				NotificationObject.GetComponentInChildren<UILabel> ().text = "Hi! You can't activate it\nwith both power slots full.";
				// Invoke runs on scaled time, so the one-second hide waits longer while
				// Time.timeScale is below 1.
				Invoke ("DeactiveNotification", 1.0f);
			}
	}

	public void ShowSpecialPowerupTornado ()
	{
			if (power_upRef.CurrntPower == PowerUpManager.PowerState.none || power_upRef.CurrentPower2 == PowerUpManager.PowerState.none) {
				// Tornado is refused while boost or double jump is active; the Boost and
				// DoubleJump handlers below apply the same rule against the other two powers.
				if (!playrScriptReff.ActiveBoost && !playrScriptReff.AllowDubleJump) {
					if (PlayerPrefs.GetInt ("EnableSpacilPower") == 1) {
							Time.timeScale = 1;
							obstacleEntryScriptreff.Counter = 8;
						if (PlayerPrefs.GetInt ("SpecialPowerupCount") > 0) {
								power_upRef.SpecialPowerShield ();
								int deductTheLifetime = PlayerPrefs.GetInt ("SpecialPowerupCount") - 1;
								PlayerPrefs.SetInt ("SpecialPowerupCount", deductTheLifetime);
								PowerCountLabel.text = PlayerPrefs.GetInt ("SpecialPowerupCount").ToString ();

						}
					}
				} else {
					NotificationObject.SetActive (true);
					// Overwrites the shared notification text; the outer else branch sets the
					// full-slots text.
					NotificationObject.GetComponentInChildren<UILabel> ().text = "Hi! You can't activate it\nwith Boost and Doublejump.";
					Invoke ("DeactiveNotification", 1.0f);
				}
			} else {
				NotificationObject.SetActive (true);
				NotificationObject.GetComponentInChildren<UILabel> ().text = "Hi! You can't activate it\nwith both power slots full.";
				Invoke ("DeactiveNotification", 1.0f);
			}
	}

	public void ShowSpecialPowerupBoost ()
	{
			if (power_upRef.CurrntPower == PowerUpManager.PowerState.none || power_upRef.CurrentPower2 == PowerUpManager.PowerState.none) {
				if (!playrScriptReff.ActivateTornado && !playrScriptReff.AllowDubleJump) {
					if (PlayerPrefs.GetInt ("EnableSpacilPower") == 1) {
							Time.timeScale = 1;
							obstacleEntryScriptreff.Counter = 8;
						if (PlayerPrefs.GetInt ("SpecialPowerupCount") > 0) {
								power_upRef.SpecialPowerBoost ();	
								int deductTheLifetime = PlayerPrefs.GetInt ("SpecialPowerupCount") - 1;
								PlayerPrefs.SetInt ("SpecialPowerupCount", deductTheLifetime);
								PowerCountLabel.text = PlayerPrefs.GetInt ("SpecialPowerupCount").ToString ();
						}
					}
				} else {
					NotificationObject.SetActive (true);
					NotificationObject.GetComponentInChildren<UILabel> ().text = "Hi! You can't activate it\nwith Tornado and Doublejump.";
					Invoke ("DeactiveNotification", 1.0f);
				}
			} else {
				NotificationObject.SetActive (true);
				NotificationObject.GetComponentInChildren<UILabel> ().text = "Hi! You can't activate it\nwith both power slots full.";
				Invoke ("DeactiveNotification", 1.0f);
			}
	}

	public void ShowSpecialPowerupDoubleJump ()
	{
			if (power_upRef.CurrntPower == PowerUpManager.PowerState.none || power_upRef.CurrentPower2 == PowerUpManager.PowerState.none) {
				if (!playrScriptReff.ActiveBoost && !playrScriptReff.ActivateTornado) {
					if (PlayerPrefs.GetInt ("EnableSpacilPower") == 1) {
							Time.timeScale = 1;
							obstacleEntryScriptreff.Counter = 8;
						if (PlayerPrefs.GetInt ("SpecialPowerupCount") > 0) {
								power_upRef.SpecialPowerDoubleJump ();
								int deductTheLifetime = PlayerPrefs.GetInt ("SpecialPowerupCount") - 1;
								PlayerPrefs.SetInt ("SpecialPowerupCount", deductTheLifetime);
								PowerCountLabel.text = PlayerPrefs.GetInt ("SpecialPowerupCount").ToString ();
						}
					}
				} else {
					NotificationObject.SetActive (true);
					NotificationObject.GetComponentInChildren<UILabel> ().text = "Hi! You can't activate it\nwith Tornado and Boost.";
					Invoke ("DeactiveNotification", 1.0f);
				}
			} else {
				NotificationObject.SetActive (true);
				NotificationObject.GetComponentInChildren<UILabel> ().text = "Hi! You can't activate it\nwith both power slots full.";
				Invoke ("DeactiveNotification", 1.0f);
			}
	}

	/// <summary>
	/// Called by name through Invoke from each refusal branch.
	/// </summary>
	void DeactiveNotification ()
	{
			NotificationObject.SetActive (false);
	}

	void Update ()
	{
			// Time.deltaTime is 0 while Time.timeScale is 0, so escape is ignored when the game is
			// already frozen. realtimeSinceStartup is used because it keeps advancing even then.
			if (Input.GetKeyDown ("escape") && Time.deltaTime != 0) {
					timeValue = Time.realtimeSinceStartup;
					clickHUD.GamePauseHUD ();
			}
	}
}
