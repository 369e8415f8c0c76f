/*
 * Drives the game's NGUI screens: it switches the main menu, gameplay, pause, game-over, mission
 * and leaderboard panels, shows score, coins and power-up progress during a run, and routes
 * sharing, login and analytics calls. Most state lives in PlayerPrefs, which carries flags across
 * the scene reloads that restart or leave a run. For example, the restart buttons set GAME_STATE
 * to 1 and reload, and Start then skips the menu. Start also grants the daily coin gift, resets
 * the weekly challenge keys on Monday and applies the saved sound setting. Game over goes through
 * GameOverHUD, which either waits two seconds or acts at once, then saves the high score and the
 * coin total.
 */
using UnityEngine;
using System.Collections;
using System;
using Facebook;
using System.Collections.Generic;

public class ClickManagerHUD : MonoBehaviour
{
	public GameObject ShareButtonDown; 
	public GameObject grid;                       //For layout component
	public GameObject bgGrid;
	public GameObject showMission;				//HUD of mission
	public GameObject _mainMenuHUD;               //HUD For Main Menu....
	public GameObject _settingMenuHUD;            //HUD For Setting Button from Main Menu....
	public GameObject _scrollViewHUD;             //HUD For ScrollView....
	public GameObject _leaderBoardHUD;
	public GameObject GiftDailyCoinHUD;           //earn 500 by login in single day.
	public GameObject DailyMissionTokenHUD;	      //when progresbar reaches on the star ...then it'll open.	
	public GameObject AfterAddCoinHUD;            //after getting 500 coins...this gonna visible.
	public GameObject _loginHUD;                  //Login HUD for FB initialization.
	public GameObject _leaderBoardFBHUD;
	public GameObject loadingSprite;
	public GameObject loadingSpritegbGO;
	public UILabel DailyTokenLabel;
	public GameObject _facebookLeaderBoardHUD;
	public GameObject _centerHUD;
	public GameObject DailyMissionHUD;
	public GameObject _gamePlayHUD;                   //HUD For GamePlay....
	public GameObject _soundButton;				      //Sound Button for Slicing Different UISprite.
	public GameObject PauseVibrateButton;             //For vibrate slicing....
	public GameObject _gamePauseHUD;                  //HUD For Game Pause....
	public GameObject _progressbar;
	public GameObject _multiplyerIcon;
	public GameObject _secondProgressbar;
	public GameObject _secondMultiplyerIcon;
	public GameObject _glowMultiplyerIcon;
	public GameObject _glowSecondMultiplyerIcon;
	public GameObject _gameOverHUD;                   //HUD For GameOver....
	public GameObject MyPlayer;    
	public GameState gameStateScript;
	public UILabel TotalScoreGamPlay;
	public UILabel TotalScoreGameOver;
	public UILabel TotalStarGamPlay;
	public UILabel TotalStarGameOver;
	public UILabel MultiplyerLabel;
	public UILabel totalCoins;
	public bool check;
	GameObject PlyerMesh;
	float AnimSpeedOnPauseG1, AnimSpeedOnPauseG2, AnimSpeedOnPauseJng1, AnimSpeedOnPauseJng2;
	AnimationState AnimationStateObj;
	public Texture idleTexture;
	private bool ShareButtonBool;
	PowerUpManager powerUpManagerScript;
	public float frist;
	public float second;
	UISprite progressBar_Sprite;
	UISprite secondProgressBar_Sprite;
	UISprite glowProgressBar_Sprite;
	UISprite glowSecondProgressBar_Sprite;

	UISlider slider, secondSlider;
	AudioSource audioSound;
	
	float pauseEndTime;
	AudioSource[] audioSources;
	
	ScoreManager scoreScript;
	UISlicedSprite bg;		// background of sound image/vibraion image...
	AudiomanagerScript audiomanagerScriptReff; // for playing sound when touch button.

	HighScoreDataScript highScoreScript;
	FBDataInitializeScript fbintiialzescript;
	public bool IncludeFeedProperties = false;
	public string FeedToId = string.Empty;
	/// <summary>
	/// Link posted by ShareButtonClick. The fields below fill the other FB.Feed arguments, and
	/// empty strings are passed through unchanged.
	/// </summary>
	private string feedlink = "https://www.facebook.com/appcenter/YOUR_FACEBOOK_APP_ID?fb_source=search&fbsid=1101";
	public string FeedLinkName = string.Empty;
	public string FeedLinkCaption = string.Empty;
	public string feedLinkDescription = "Download Night Surfer,an awesome runner game with various cute characters and a night theme";
	public string FeedPicture = "http://velnono.example/HighScore/nightsurfer/icon/GameIcon_512.png";
	public string FeedMediaSource = string.Empty;
	public string FeedActionName = string.Empty;
	public string FeedActionLink = string.Empty;
	public string FeedReference = string.Empty;
	/// <summary>
	/// Sent to FB.Feed only when IncludeFeedProperties is true; otherwise the feed gets null.
	/// </summary>
	Dictionary<string, string[]> FeedProperties = new Dictionary<string, string[]>();
	public NerdFlurry mNerdFlurry;
	string FLURRY_API_KEY = "YOUR_FLURRY_API_KEY";
	/// <summary>
	/// Created in Start. ShareBtnCommon and ShareBtnWhatsapp call static methods on it, so they
	/// need Start to have run first.
	/// </summary>
	public static AndroidJavaClass mShareContext;
	public static AndroidJavaObject mCurrentActivity = null;
	/// <summary>
	/// Text handed to both Android share calls.
	/// </summary>
	string checkshare = "Hello My Name";

	//For Initialization..
	void Awake ()
	{
		// These lookups run in Awake, so the references are ready before any Start runs. Each
		// named object must exist in the scene, or GetComponent is called on a null result and
		// throws.
		powerUpManagerScript = GameObject.Find ("GameManager").GetComponent<PowerUpManager> ();
		fbintiialzescript = GameObject.Find ("fbInitializeGO").GetComponent<FBDataInitializeScript> ();
		audiomanagerScriptReff = GameObject.Find ("AudioManager").GetComponent<AudiomanagerScript> ();
	}
	// Use this for initialization
	void Start ()
	{
		highScoreScript = GameObject.Find ("fbHighScoreGO").GetComponent<HighScoreDataScript> ();
		scoreScript = GameObject.Find ("GameManager").GetComponent<ScoreManager> ();
		// The analytics session opened here is the one RateThisApp and SendScoreEventFlurry log
		// into.
		mShareContext = new AndroidJavaClass ("ShareContext");
		mNerdFlurry = new NerdFlurry ();
		mNerdFlurry.StartSession (FLURRY_API_KEY);
		mNerdFlurry.LogEvent ("Night Surfer Event", true);
		//this code work at first time install.
		if (PlayerPrefs.GetString ("FirstTimeInstall").Equals (string.Empty)) {
			PlayerPrefs.SetString ("DailyDate", DateTime.Now.Date.ToShortDateString ());
			PlayerPrefs.SetString ("FirstTimeInstall", "install");
			PlayerPrefs.SetInt ("GiftAccordingToDate", 0);
		}
		//for getting 500 coins at next day.
		else if (!PlayerPrefs.GetString ("DailyDate").Equals (DateTime.Now.Date.ToShortDateString ()) && PlayerPrefs.GetInt ("GiftAccordingToDate") == 1) {
			// This branch runs on a later launch whose stored date differs from today and whose
			// gift flag is 1. It records today, so another launch on the same day does not reopen
			// the gift, and clears the flag. GiftDailyCoins adds the coins and hides this HUD.
			PlayerPrefs.SetString ("DailyDate", DateTime.Now.Date.ToShortDateString ());
			GiftDailyCoinHUD.SetActive (true);
			PlayerPrefs.SetInt ("GiftAccordingToDate", 0);
		}

		if (DateTime.Now.DayOfWeek == DayOfWeek.Monday && PlayerPrefs.GetInt ("UpdateDailyChallengeObject") == 0) {
			// On a Monday with the guard at 0, all seven day keys are cleared. The guard is then
			// set, so later launches that Monday keep the week's progress.
			PlayerPrefs.SetInt ("Monday", 0);
			PlayerPrefs.SetInt ("Tuesday", 0);
			PlayerPrefs.SetInt ("Wednesday", 0);
			PlayerPrefs.SetInt ("Thursday", 0);
			PlayerPrefs.SetInt ("Friday", 0);
			PlayerPrefs.SetInt ("Saturday", 0);
			PlayerPrefs.SetInt ("Sunday", 0);
			PlayerPrefs.SetInt ("UpdateDailyChallengeObject", 1);
		}
		// A launch on any other day clears the guard so that the next Monday resets the week again.
		if (DateTime.Now.DayOfWeek != DayOfWeek.Monday) {
			PlayerPrefs.SetInt ("UpdateDailyChallengeObject", 0);
		}

		
		ShareButtonBool = false;
		
		if (PlayerPrefs.GetInt ("IsLoggedIn") == 1) {
			// A stored login swaps the login prompt for the friends leaderboard and starts the
			// billing availability check.
			_loginHUD.SetActive (false);
			_leaderBoardFBHUD.SetActive (true);
			IABAndroid.startCheckBillingAvailableRequest ();
		}
		//For stopping and starting sound//
		audioSources = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];
		
		// audioSources holds only the sources that exist when Start runs, and StartSound and
		// StopSound change just those. Any saved value other than "off", including a missing key,
		// unmutes them.
		if (PlayerPrefs.GetString ("sound").Equals ("off")) {
			StopSound ();
		} else {
			StartSound ();
		}
		//For changing sound button sprites
		bg = _soundButton.transform.FindChild ("Background").gameObject.GetComponent<UISlicedSprite> ();
		//When Play Again button is clicked....

		if (PlayerPrefs.GetInt ("GAME_STATE") == 1) {
			// RestartBtnGmPause and PlayBtnGmOver set GAME_STATE to 1 before reloading. The
			// reloaded scene opens straight into gameplay, and the flag returns to 0 so a later
			// load shows the menu.
			_mainMenuHUD.SetActive (false);
			_gamePlayHUD.SetActive (true);
			PlayerPrefs.SetInt ("GAME_STATE", 0);
			gameStateScript.gameStateObj = GameState.GameStateEnum.GameStart;
		}
		// The power-up progress methods below use these cached sprites and sliders, so they need
		// Start to have run.
		glowProgressBar_Sprite = _glowMultiplyerIcon.GetComponent<UISprite> ();
		glowSecondProgressBar_Sprite = _glowSecondMultiplyerIcon.GetComponent<UISprite> ();
		
		progressBar_Sprite = _multiplyerIcon.GetComponent<UISprite> ();
		secondProgressBar_Sprite = _secondMultiplyerIcon.GetComponent<UISprite> ();
		slider = _progressbar.GetComponent<UISlider> ();
		secondSlider = _secondProgressbar.GetComponent<UISlider> ();
		
		audioSound = GameObject.Find ("/MyCam/Main Camera").gameObject.GetComponent<AudioSource> ();
		
		
		if (slider == null) {
			return;
		
		}
		
	}
	//button click on Main Menu...
	public void PlayButtonMainMenu ()
	{
		_mainMenuHUD.SetActive (false);
		_gamePlayHUD.SetActive (true);
		// Besides switching panels, this sets the run state and calls the power-up manager's two
		// start methods.
		gameStateScript.gameStateObj = GameState.GameStateEnum.GameStart;
		
		powerUpManagerScript.PlayerManageSpeedMethod ();
		powerUpManagerScript.StartPowerUpCoourtinMethod ();
		
	}
	
	//daily mission>>for daily mission
	void DailyMissionButtonClickOnMainMenu ()
	{
		DailyMissionHUD.SetActive (true);
		_mainMenuHUD.SetActive (false);
		
	}
	
	/// <summary>
	/// Runs when the feed call returns, whatever the result. It logs the response text and reloads
	/// the test scene.
	/// </summary>
	private void Callback(FBResult result)
	{
		NGUIDebug.Log ("postcallback" + result.Text);
		Application.LoadLevel ("test");
	}
	
	//For share button
	public void ShareButtonClick ()
	{
		// Stays null unless IncludeFeedProperties is set, so the shared dictionary is sent only on
		// request.
		Dictionary<string, string[]> feedProperties = null;
		if (IncludeFeedProperties) {
			feedProperties = FeedProperties;
		}
		FB.Feed (
			toId: FeedToId,
			link: feedlink,
			linkName: FeedLinkName,
			linkCaption: FeedLinkCaption,
			linkDescription: feedLinkDescription,
			picture: FeedPicture,
			mediaSource: FeedMediaSource,
			actionName: FeedActionName,
			actionLink: FeedActionLink,
			reference: FeedReference,
			properties: feedProperties,
			callback: Callback
			);
		
	}
	//End Of Share Button........
	
	//For RateThisApp Button
	public void RateThisApp ()
	{
		mNerdFlurry.LogEvent ("RateAppButtonClick", false);
		audiomanagerScriptReff.MenuBtnSoundSound ();
		Application.OpenURL ("market://details?id=com.velnono.nightsurfer");
	}
	public void MoreappButton ()
	{

		Application.OpenURL ("http://velnono.example/webmoreapp/games/latestGames.php");
	}
	///.....For Highscore button for Main Menu.........
	//For Highscore In MainMenu
	
	public void HighScoreBtnMainMenu ()
	{
		PlayerPrefs.SetInt ("CheckAdd", 0);
		audiomanagerScriptReff.MenuBtnSoundSound ();
		_mainMenuHUD.SetActive (false);
		// After the SetActive(false) above, active reads false, so the leaderboard opens on every
		// call. CheckAdd is cleared first.
		if (!_mainMenuHUD.active) {
			_leaderBoardHUD.SetActive (true);
		}
		
	}
	
	public void ShopBtnMainMenu ()
	{
	}
	
	public void ShareBtnMainMenu ()
	{
	}
	
	public void SettingBtnMainMenu ()
	{
	}
	
	//For Sharing Image....
	public void ShareBtnCommon ()
	{
		// Passes checkshare to the Android side through the class created in Start.
		mShareContext.CallStatic ("commomnSharing", checkshare);
	}
	
	public void ShareBtnWhatsapp ()
	{
		mShareContext.CallStatic ("whatAppSharing", checkshare);
	}
	
	//For changing sound
	public void CallSoundButton ()
	{
		audiomanagerScriptReff.MenuBtnSoundSound ();
		// The sprite name, not the saved preference, decides the toggle, so bg must match the
		// saved setting; GamePauseHUD re-syncs it. For example, sprite "sound_on" stores "off",
		// switches to "sound_off" and mutes all captured sources.
		if (bg.spriteName == "sound_on") {
			
			PlayerPrefs.SetString ("sound", "off");
			bg.spriteName = "sound_off";
			StopSound ();
			
		} else {
			bg.spriteName = "sound_on";
			PlayerPrefs.SetString ("sound", "on");
			StartSound ();
		}
		
	}
	//For Game Pause in GamePlay
	public void GamePauseHUD ()
	{
		// Freezing timeScale halts scaled-time movement while the pause panel is shown.
		// ResumeBtnGmPause sets it back to 1.
		Time.timeScale = 0;
		audiomanagerScriptReff.MenuBtnSoundSound ();
		_gamePauseHUD.SetActive (true);
		
		// Starts the Breath, Jog, Foot cycle, in which each step schedules the next four seconds
		// later. The cycle runs until CancelInvoke in ResumeBtnGmPause.
		Invoke ("IdleBreathAnimMethod", 0);
		
		
		//For changing image in pause Canvas
		if (PlayerPrefs.GetString ("sound").Equals ("off")) {
			bg.spriteName = "sound_off";
		} else {
			bg.spriteName = "sound_on";
		}
		
	}
	
	
	
	/// <summary>
	/// Shows the first power-up's icon and bar with the given sprite names. The glow sprite is
	/// renamed here, but its object stays hidden until progressSliderUpdate turns it on.
	/// </summary>
	public void showProgressPowerImage (string power, string glow_power)
	{
		progressBar_Sprite.spriteName = power;
		glowProgressBar_Sprite.spriteName = glow_power;
		
		_multiplyerIcon.SetActive (true);
		_progressbar.SetActive (true);
	}
	public void showSecondProgressPowerImage (string secondpower, string glow_power)
	{
		secondProgressBar_Sprite.spriteName = secondpower;
		glowSecondProgressBar_Sprite.spriteName = glow_power;
		_secondMultiplyerIcon.SetActive (true);
		_secondProgressbar.SetActive (true);
	}
	
	/// <summary>
	/// Also hides the glow, so the next power-up starts without it.
	/// </summary>
	public void invisibleProgressPowerImage ()
	{
		_multiplyerIcon.SetActive (false);
		
		_progressbar.SetActive (false);
		_glowMultiplyerIcon.SetActive (false);
		
	}
	public void invisibleSecondProgressPowerImage ()
	{
		_secondMultiplyerIcon.SetActive (false);
		_secondProgressbar.SetActive (false);
		_glowSecondMultiplyerIcon.SetActive (false);
	}
	
	public void progressSliderUpdate (float progress)
	{
		// The glow turns on once progress is at or below 0.296 and stays on. For example, 0.5 only
		// moves the slider, while 0.25 also shows the glow.
		if (progress <= 0.296f && !_glowMultiplyerIcon.active) {
			
			_glowMultiplyerIcon.SetActive (true);
		}
		
		slider.sliderValue = progress;
	}
	
	public void secondProgressSliderUpdate (float progress)
	{
		// Same rule for the second power-up's bar and glow.
		if (progress <= 0.296f && !_glowSecondMultiplyerIcon.active) {
			_glowSecondMultiplyerIcon.SetActive (true);
		}
		
		
		secondSlider.sliderValue = progress;
	}
	//.....For Buttons...in Game Pause.....
	public void ResumeBtnGmPause ()
	{
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("ForDistanceMission", 1);
		audiomanagerScriptReff.MenuBtnSoundSound ();
		// CancelInvoke drops every pending Invoke on this component, which ends the idle animation
		// cycle started on pause.
		CancelInvoke ();
		_gamePauseHUD.SetActive (false);
		gameStateScript.gameStateObj = GameState.GameStateEnum.GameStart;
		
	}
	
	
	
	public void RestartBtnGmPause ()
	{
		// These flags survive the reload; GAME_STATE 1 makes Start skip the menu.
		PlayerPrefs.SetInt ("appflood", 1);
		PlayerPrefs.SetInt ("CheckAdd", 0);
		audiomanagerScriptReff.MenuBtnSoundSound ();
		PlayerPrefs.SetInt ("GAME_STATE", 1);
		PlayerPrefs.SetInt ("PlaygameAgain", 1);
		Application.LoadLevel ("test");
		
	}
	
	public void HomeBtnGmPause ()
	{
		audiomanagerScriptReff.MenuBtnSoundSound ();
		Application.LoadLevel ("test");
	}
	
	//for sound button ....when we are in pause...when tap here to image of sound ..this metod call
	public void SoundBtnGmPause ()
	{
	}
	
	//For the setting button included in the mainmenu
	private void SettingButton ()
	{
		audiomanagerScriptReff.MenuBtnSoundSound ();
		_settingMenuHUD.SetActive (true);
		_mainMenuHUD.SetActive (false);
		
	}
	//end of settingbutton
	
	///.....For Showing ScrollView...
	private void ShowScrollView ()
	{
		// Back_Handle records that the shop was opened from the menu; ShopBtnGmOver stores
		// GameOver_HUD instead.
		PlayerPrefs.SetInt ("shopclicked", 1);
		PlayerPrefs.SetInt ("CheckAdd", 0);
		audiomanagerScriptReff.MenuBtnSoundSound ();
		PlayerPrefs.SetString ("Back_Handle", "Menu_HUD");
		_mainMenuHUD.SetActive (false);
		if (!_mainMenuHUD.active) {
			_scrollViewHUD.SetActive (true);
		}
	}
	
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	//.....For Game Over code For HighScore......
	public void GameOverHUD (float score, int star, string delay)
	{
		// The analytics bucket uses the covered distance. A delay string other than "delay" or
		// "withoutdelay" shows no game-over screen. Power-up coroutines are stopped in every case,
		// before the delayed path's two-second wait ends.
		SendScoreEventFlurry ((int)scoreScript.DistanceCoverd);
		if (delay.Equals ("delay")) {
			StartCoroutine (WithDelayCallGameOver (score, star));
		
		} else if (delay.Equals ("withoutdelay")) {
			WithoutDelayCallGameOver (score, star);
		}
		
		powerUpManagerScript.StopAllCoroutinInPowerUpmanager ();
	}
	void WithoutDelayCallGameOver (float score, int star)
	{
		// A new best is saved only when the truncated distance beats the stored one; for example,
		// 812.9 becomes 812 and beats 800. It is posted only for a logged-in player or when the
		// name key is 1.
		if ((int)scoreScript.DistanceCoverd>PlayerPrefs.GetInt("HighScore")) {
			PlayerPrefs.SetInt ("HighScore", (int)scoreScript.DistanceCoverd);
			NGUIDebug.Log("highgameover "+PlayerPrefs.GetInt("HighScore"));
			if (PlayerPrefs.GetInt ("IsLoggedIn") == 1 || PlayerPrefs.GetInt ("name") == 1) {
				NGUIDebug.Log ("PostScoreStarted");
				fbintiialzescript.PostScoreLoggedInToFacebook ((int)scoreScript.DistanceCoverd);
			}

		}
		TotalScoreGameOver.text = ((int)scoreScript.DistanceCoverd).ToString ();
		TotalStarGameOver.text = scoreScript.totalCoinCollect.ToString ();
		// Run coins are added to the saved total, so 1200 plus 35 stores 1235.
		int TotalCoin = PlayerPrefs.GetInt ("TotalCoinOnGameOver") + scoreScript.totalCoinCollect;
		PlayerPrefs.SetInt ("TotalCoinOnGameOver", TotalCoin);

		
		_gamePlayHUD.SetActive (false);
		_gameOverHUD.SetActive (true);
		
	}
	
	IEnumerator WithDelayCallGameOver (float score, int star)
	{
		// Waits two seconds of scaled time, then makes the same high-score, coin and panel updates
		// as WithoutDelayCallGameOver.
		yield return new WaitForSeconds (2);
		if ((int)scoreScript.DistanceCoverd>PlayerPrefs.GetInt("HighScore")) {
			NGUIDebug.Log("highgameover "+PlayerPrefs.GetInt("HighScore"));
			PlayerPrefs.SetInt ("HighScore", (int)scoreScript.DistanceCoverd);
			if (PlayerPrefs.GetInt ("IsLoggedIn") == 1 || PlayerPrefs.GetInt ("name") == 1) {
				NGUIDebug.Log ("PostScoreStarted");
				fbintiialzescript.PostScoreLoggedInToFacebook ((int)scoreScript.DistanceCoverd);
			} else {
				fbintiialzescript.PostScoreLoggedInToFacebook ((int)scoreScript.DistanceCoverd);
			}

		}
		
		TotalScoreGameOver.text = ((int)scoreScript.DistanceCoverd).ToString ();
		TotalStarGameOver.text = scoreScript.totalCoinCollect.ToString ();

		int TotalCoin = PlayerPrefs.GetInt ("TotalCoinOnGameOver") + scoreScript.totalCoinCollect;
		PlayerPrefs.SetInt ("TotalCoinOnGameOver", TotalCoin);
		
		_gamePlayHUD.SetActive (false);
		_gameOverHUD.SetActive (true);
	}
	
	
	//...For GameOver Button....
	
	//shop
	public void ShopBtnGmOver ()
	{
		loadingSpritegbGO.SetActive (false);
		audiomanagerScriptReff.MenuBtnSoundSound ();
		// Records GameOver_HUD in Back_Handle and sets the state to None before the shop opens.
		PlayerPrefs.SetString ("Back_Handle", "GameOver_HUD");
		gameStateScript.gameStateObj = GameState.GameStateEnum.None;
		_gameOverHUD.SetActive (false);
		if (!_gameOverHUD.active) {
			_scrollViewHUD.SetActive (true);
		}
	}
	//...For Mission In Main Menu And Game Over Menu.....
	
	public void ShowMission ()
	{
		PlayerPrefs.SetInt ("CheckAdd", 0);
		showMission.SetActive (true);
		_mainMenuHUD.SetActive (false);
	}
	
	public void DeactiveMission ()
	{
		showMission.SetActive (false);
		_mainMenuHUD.SetActive (true);
	}
	public void HomeButtonClick ()
	{
		// Loads by build index 1, unlike the other buttons, which load "test" by name.
		Application.LoadLevel (1);
	}
	//...For Play In GameOver Button....
	public void PlayBtnGmOver ()
	{
		PlayerPrefs.SetInt ("CheckAdd", 0);
		PlayerPrefs.SetInt ("appflood", 1);
		audiomanagerScriptReff.MenuBtnSoundSound ();
		PlayerPrefs.SetInt ("GAME_STATE", 1);
		PlayerPrefs.SetInt ("PlaygameAgain", 1);
		Application.LoadLevel ("test");
		CancelInvoke ();
	}
	//for games over home button
	public void HomeBtnGmOverNew ()
	{
		PlayerPrefs.SetInt ("CheckAdd", 1);
		Application.LoadLevel ("test");
	}
	
	public void HomeBtnGmOver ()
	{
		Application.LoadLevel ("test");
		PlayerPrefs.SetInt ("CheckAdd", 0);
	}
	
	///....Showing Score During Gameplay....///
	//...Showing Score...
	public void ShowScore (float score)
	{
		// Shows the score truncated to an integer, so 57.8 shows "57".
		TotalScoreGamPlay.text = ((int)score).ToString ();
	}
	//...Showing Star....
	public void ShowStar (int star)
	{
		TotalStarGamPlay.text = star.ToString ();
		
	}
	//....Showing Multiplyer...
	public void ShowMultiplyer (int multiplyer)
	{
		// A multiplier of 0 shows as "1x". Other values show as they are, so 3 shows "3x".
		if (multiplyer == 0) {
			MultiplyerLabel.text = (multiplyer + 1).ToString () + "x";
		} else {
			
			MultiplyerLabel.text = multiplyer.ToString () + "x";
		}
		
	}
	//For getting 500 coins for a single day login.
	
	
	void GiftDailyCoins ()
	{
		// Adds 500 to the saved total, so 1235 becomes 1735. It then reads the total back into the
		// label and hides the gift HUD.
		int TotalCoin = PlayerPrefs.GetInt ("TotalCoinOnGameOver") + 500;
		PlayerPrefs.SetInt ("TotalCoinOnGameOver", TotalCoin);
		totalCoins.text = PlayerPrefs.GetInt ("TotalCoinOnGameOver").ToString ();
		GiftDailyCoinHUD.SetActive (false);
	}
	public void IdleBreathAnimMethod ()
	{
		
		MyPlayer.animation.CrossFade ("IdleBreath");
		Invoke ("IdleJogAnimMethod", 4);
	}
	void IdleJogAnimMethod ()
	{
		MyPlayer.animation.CrossFade ("idleJog");
		Invoke ("IdleFootAnimMethod", 4);
	}
	void IdleFootAnimMethod ()
	{
		MyPlayer.animation.CrossFade ("IdleFootWorkRefine");
		Invoke ("IdleBreathAnimMethod", 4);
	}
	void OnApplicationPause (bool pauseStatus)
	{
		
		// The game pauses on app suspend only during a run, so menus are left untouched; the
		// resume leaves the pause screen up.
		if (pauseStatus && gameStateScript.gameStateObj == GameState.GameStateEnum.GameStart) {
			GamePauseHUD ();
		}
	}
	void FaceBookLogIN ()
	{
		// Both login entry points ask for publish_actions and share LoginCallback.
		FB.Login ("publish_actions", LoginCallback);
	}
	void FacebookLogInGameOver ()
	{
		FB.Login ("publish_actions", LoginCallback);
	}
	void LoginCallback (FBResult result)
	{
		// Nothing is stored or shown when the login did not succeed. On success, the IsLoggedIn
		// flag set here is what Start and the game-over posts check.
		if (FB.IsLoggedIn) {
			PlayerPrefs.SetInt ("IsLoggedIn", 1);
			PlayerPrefs.SetString ("PlayerFBId", FB.UserId);
			// The saved best is posted so that the player's own row is in the friends' list.
			fbintiialzescript.PostScoreLoggedInToFacebook (PlayerPrefs.GetInt ("HighScore"));
			fbintiialzescript.CheckInternetConnectionNew ();
			_loginHUD.SetActive (false);
			_leaderBoardFBHUD.SetActive (true);
			// The screen that asked for the login opens its friends board.
			if (_gameOverHUD.active)
				_gameOverHUD.SendMessage ("FBLeaderBoardButton");
			if (_centerHUD.active)
				_centerHUD.SendMessage ("FBLeaderBoardButton");
		}
	}
	public void MangeDailyMissionToken ()
	{
		StartCoroutine (TweenMangeDailyMissionToken ());
	}
	IEnumerator TweenMangeDailyMissionToken ()
	{
		DailyMissionTokenHUD.SetActive (true);
		// IndexVal splits ChalangeString, and the part before it is wrapped in NGUI's white colour
		// tag. For example, "ABCDE" with 2 gives "[ffffff]AB[-]CDE"; at full length, the whole
		// string is wrapped.
		if (PlayerPrefs.GetInt ("IndexVal") != PlayerPrefs.GetString ("ChalangeString").Length) {
			string FinalString = "[ffffff]" + PlayerPrefs.GetString ("ChalangeString").Remove (PlayerPrefs.GetInt ("IndexVal")) + "[-]" +
				PlayerPrefs.GetString ("ChalangeString").Substring (PlayerPrefs.GetInt ("IndexVal"));
			DailyTokenLabel.text = FinalString;
		} else if (PlayerPrefs.GetInt ("IndexVal") == PlayerPrefs.GetString ("ChalangeString").Length) {
			DailyTokenLabel.text = "[ffffff]" + PlayerPrefs.GetString ("ChalangeString") + "[-]";
		}
		// Slides the token panel to the given position over half a second and holds it for two
		// seconds. It then slides back and hides the panel one second later.
		TweenPosition.Begin (DailyMissionTokenHUD.gameObject, 0.5f, new Vector3 (0, 332.8764f, -143.7566f));
		yield return new WaitForSeconds (2);
		TweenPosition.Begin (DailyMissionTokenHUD.gameObject, 0.5f, new Vector3 (0, 483.5938f, -143.7566f));
		yield return new WaitForSeconds (1);
		DailyMissionTokenHUD.SetActive (false);
	}
	void StartSound ()
	{
		foreach (AudioSource audio in audioSources) {
			audio.mute = false;
		}
	}
	void StopSound ()
	{
		foreach (AudioSource audio in audioSources) {
			audio.mute = true;
		}
	}
	void OnApplicationQuit ()
	{
		PlayerPrefs.SetString ("sound", null);
		
	}
	
	public void AfterAddCoinDialogBox ()
	{
		AfterAddCoinHUD.SetActive (false);
	}
	
	private void SendScoreEventFlurry (int playerScore)
	{
		// Buckets by distance, and a shared bound goes to the lower bucket: 1000 logs the 0–1000
		// event and 5000 the 1000–5000 one. Every score above 25000 uses the last event, and a
		// negative score logs nothing.
		if (playerScore >= 0 && playerScore <= 1000) {
			mNerdFlurry.LogEvent ("User has scored between 0 and 1000", false);
		} else if (playerScore >= 1000 && playerScore <= 5000) {
			mNerdFlurry.LogEvent ("User has scored between 1000 and 5000", false);
		} else if (playerScore >= 5000 && playerScore <= 10000) {
			mNerdFlurry.LogEvent ("User has scored between 5000 and 10000", false);
		} else if (playerScore >= 10000 && playerScore <= 25000) {
			mNerdFlurry.LogEvent ("User has scored between 10000 and 25000", false);
		} else if (playerScore > 25000) {
			mNerdFlurry.LogEvent ("User has scored between 25000 and 50000", false);
		}
	}
	
	
}
