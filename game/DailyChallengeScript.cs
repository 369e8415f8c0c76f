/*
 * Fills the daily challenge screen each time it is enabled. It marks today's weekday label, sets
 * each weekday's mission sprite from saved flags, shows today's coin reward and draws the saved
 * challenge text with its finished part highlighted. While enabled, it refreshes a countdown to
 * local midnight once a second, and OnDisable cancels that repeat. Escape or the home button hides
 * this object and reactivates MainMenu.
 */
using UnityEngine;
using System;

public class DailyChallengeScript : MonoBehaviour {

	public UILabel DailyChallengeMissionLabel;
	public UILabel DailyCoinLabel;
	public UILabel NextChallengeTimeLabel,CompletedLabel;

	public UISprite MondayDailyMission;
	public UISprite TuesdayDailyMission;
	public UISprite WednesdayDailyMission;
	public UISprite ThursdayDailyMission;
	public UISprite FridayDailyMission;
	public UISprite SaturdayDailyMission;
	public UISprite SundayDailyMission;

	public UILabel MondayLabel,TuesdayLabel,WednesdayLabel,
				   ThursdayLabel,FridayLabel,SaturdayLabel,SundayLabel;

	private string TimeLeft;
	private TimeSpan ChallengeTime;
	public GameObject MainMenu;

	// Use this for initialization
	void Start () {

		// Runs once on first activation and calls HideAd when the saved AdRemoved flag is 0, which
		// is also what GetInt returns for a missing key.
		if(PlayerPrefs.GetInt("AdRemoved") == 0){
			AppLovin.HideAd();
		}

	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown("escape")){
			this.gameObject.SetActive(false);
			MainMenu.SetActive(true);
		}	
	}

	/// <summary>
	/// This name shadows System.DateTime, so the body must spell out System.DateTime. Tomorrow's
	/// midnight minus now gives the time left today: at 22:30:15 that is 1 h 29 m 45 s, shown as "1
	/// : 29 : 45" with no zero padding.
	/// </summary>
	void DateTime(){
		
		ChallengeTime = System.DateTime.Today.AddDays(1).Subtract(System.DateTime.Now);			
		TimeLeft = ChallengeTime.Hours + " : " + 
				   ChallengeTime.Minutes + " : " + ChallengeTime.Seconds;
		NextChallengeTimeLabel.text = "Next Challenge in\nTime : [b1d968]"+ TimeLeft +"[-]";
		
	}

	void OnEnable(){

		// Starts the countdown at once. The string must match the DateTime method name, and
		// CancelInvoke in OnDisable stops it so repeats don't pile up across enables.
		InvokeRepeating("DateTime", 0.0f, 1.0f);

		SetToday();

		CheckDailyMission();

		ChangeCoinValueBasedOnDays();

		// IndexVal counts how many leading characters of the challenge text are done. With text
		// "JUMP" and IndexVal 2, the label becomes "[ffffff]JU[-]MP", where the NGUI tag colours
		// the done part white. When IndexVal equals the length, the whole text is white and
		// Completed is shown.
		if(PlayerPrefs.GetInt("IndexVal") != PlayerPrefs.GetString("ChalangeString").Length){
			DailyChallengeMissionLabel.text = "[ffffff]"+ PlayerPrefs.GetString("ChalangeString").Remove(PlayerPrefs.GetInt("IndexVal")) + "[-]"+
				PlayerPrefs.GetString("ChalangeString").Substring(PlayerPrefs.GetInt("IndexVal"));
			CompletedLabel.text = string.Empty;
		}
		else if(PlayerPrefs.GetInt("IndexVal") == PlayerPrefs.GetString("ChalangeString").Length){
			DailyChallengeMissionLabel.text = "[ffffff]" + PlayerPrefs.GetString("ChalangeString") + "[-]";
			CompletedLabel.text = "Completed";
		}

	}

	void OnDisable(){
		CancelInvoke();
	}
	
	void HomeButtonClickOnDailyChallengeHUD(){
		this.gameObject.SetActive(false);
		MainMenu.SetActive(true);
	}

	/// <summary>
	/// Only today's label is changed, and nothing here resets the other six.
	/// </summary>
	void SetToday(){
		if(System.DateTime.Now.DayOfWeek == DayOfWeek.Monday){
			MondayLabel.text = "Today";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Tuesday){
			TuesdayLabel.text = "Today";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Wednesday){
			WednesdayLabel.text = "Today";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Thursday){
			ThursdayLabel.text = "Today";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Friday){
			FridayLabel.text = "Today";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Saturday){
			SaturdayLabel.text = "Today";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Sunday){
			SundayLabel.text = "Today";
		}
	}

	/// <summary>
	/// The reward text rises through the week from 100 coins on Monday to 1500 on Sunday; only the
	/// label is set here.
	/// </summary>
	void ChangeCoinValueBasedOnDays(){
		if(System.DateTime.Now.DayOfWeek == DayOfWeek.Monday){
			DailyCoinLabel.text = "100 Coins";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Tuesday){
			DailyCoinLabel.text = "250 Coins";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Wednesday){
			DailyCoinLabel.text = "500 Coins";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Thursday){
			DailyCoinLabel.text = "750 Coins";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Friday){
			DailyCoinLabel.text = "1000 Coins";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Saturday){
			DailyCoinLabel.text = "1200 Coins";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Sunday){
			DailyCoinLabel.text = "1500 Coins";
		}
	}

	/// <summary>
	/// Each weekday is checked on its own. A saved flag of 1 shows token_bright; otherwise only
	/// today's sprite switches to Day_Base, and other days keep the sprite they already had.
	/// </summary>
	void CheckDailyMission(){
		if(PlayerPrefs.GetInt("Monday") == 1){
			MondayDailyMission.spriteName = "token_bright";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Monday){
			MondayDailyMission.spriteName = "Day_Base";
		}
		
		if(PlayerPrefs.GetInt("Tuesday") == 1){
			TuesdayDailyMission.spriteName = "token_bright";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Tuesday){
			TuesdayDailyMission.spriteName = "Day_Base";
		}
		
		if(PlayerPrefs.GetInt("Wednesday") == 1){
			WednesdayDailyMission.spriteName = "token_bright";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Wednesday){
			WednesdayDailyMission.spriteName = "Day_Base";
		}
		
		if(PlayerPrefs.GetInt("Thursday") == 1){
			ThursdayDailyMission.spriteName = "token_bright";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Thursday){
			ThursdayDailyMission.spriteName = "Day_Base";
		}
		
		if(PlayerPrefs.GetInt("Friday") == 1){
			FridayDailyMission.spriteName = "token_bright";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Friday){
			FridayDailyMission.spriteName = "Day_Base";
		}
		
		if(PlayerPrefs.GetInt("Saturday") == 1){
			SaturdayDailyMission.spriteName = "token_bright";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Saturday){
			SaturdayDailyMission.spriteName = "Day_Base";
		}
		
		if(PlayerPrefs.GetInt("Sunday") == 1){
			SundayDailyMission.spriteName = "token_bright";
		}
		else if(System.DateTime.Now.DayOfWeek == DayOfWeek.Sunday){
			SundayDailyMission.spriteName = "Day_Base";
		}

	}
}
