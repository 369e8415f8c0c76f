/*
 * Drives the in-game pause panel. On enable, it shows an ad unless ads are removed, tweens the
 * side buttons and middle panel into view, pushes the saved vibration setting to the button and
 * PlayerScript, and fills mission and daily challenge progress from PlayerPrefs. On disable, it
 * hides the ad and snaps the panel pieces back so the next enable tweens again. Update refreshes
 * the midnight countdown every frame and handles escape.
 */
using UnityEngine;

public class GamePauseBackHandleScript : MonoBehaviour {

	private bool backValue;
	public GamePlayBackHanldeScript gamevalue;
	public GameObject SpecialPowerups;
	public GameObject PauseVibrateButton;

	public GameObject LeftButtonGameObjectOnPauseMenu,RightButtonGameObjectOnPauseMenu,MiddleObjectOnPauseMenu;
	UISlicedSprite vibrateBg;
	public PlayerScript playerscript_ref;
	AudiomanagerScript audiomanagerScriptReff;

	public UILabel DailyChallengeMissionLabel,NextChallengeTimeLabel,MissionNoLabel;
	public GameObject FirstSubMissionGamePauseObject,SecondSubMissionGamePauseObject,ThirdSubMissionGamePauseObject;

	UISprite FirstSubmissionGamePauseSprite,SecondSubmissionGamePauseSprite,ThirdSubmissionGamePauseSprite;
	string TimeLeft;
	System.TimeSpan ChallengeTime;

	void Awake () {
		
		// Awake runs before OnEnable, so these cached references exist when OnEnable first uses
		// them. Each submission sprite is the second child of its object.
		vibrateBg = PauseVibrateButton.transform.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();

		FirstSubmissionGamePauseSprite = FirstSubMissionGamePauseObject.transform.GetChild(1).GetComponent<UISprite>();
		SecondSubmissionGamePauseSprite = SecondSubMissionGamePauseObject.transform.GetChild(1).GetComponent<UISprite>();
		ThirdSubmissionGamePauseSprite = ThirdSubMissionGamePauseObject.transform.GetChild(1).GetComponent<UISprite>();
	}


	// Use this for initialization
	void Start () {
		audiomanagerScriptReff = GameObject.Find("AudioManager").GetComponent<AudiomanagerScript>();
	}

	void OnEnable() {

		if(PlayerPrefs.GetInt("AdRemoved") == 0){
			AppLovin.ShowAd( -30000, -40000  );
		}
		
		// These end values pair with the start values OnDisable restores; changing one set without
		// the other breaks the slide-in.
		TweenPosition.Begin(LeftButtonGameObjectOnPauseMenu,0.5f,new Vector3(0,0,-312.1269f));
		TweenPosition.Begin(RightButtonGameObjectOnPauseMenu,0.5f,new Vector3(8.832092f,66.48711f,-312.1269f));
		TweenScale.Begin(MiddleObjectOnPauseMenu,0.5f,new Vector3(1,1,1));
		
		if(PlayerPrefs.GetString("vibrate").Equals("on")){
			vibrateBg.spriteName = "vibration_pause_0n";
			playerscript_ref.Vibration = true;
		}
		else{
			vibrateBg.spriteName = "vibration_pause_off";
			playerscript_ref.Vibration = false;
		}


		// The saved value is shown plus one, so a stored 0 displays as mission 1.
		MissionNoLabel.text = (PlayerPrefs.GetInt("Mission18")+1).ToString();
	

		if(PlayerPrefs.GetString("FirstSubmission").Equals("Completed")){
			FirstSubmissionGamePauseSprite.spriteName = "button_ckecked";
		}
		else{
			FirstSubmissionGamePauseSprite.spriteName = "button_blank";
		}

		if(PlayerPrefs.GetString("SecondSubmission").Equals("Completed")){
			SecondSubmissionGamePauseSprite.spriteName = "button_ckecked";
		}
		else{
			SecondSubmissionGamePauseSprite.spriteName = "button_blank";
		}

		if(PlayerPrefs.GetString("ThirdSubmission").Equals("Completed")){
			ThirdSubmissionGamePauseSprite.spriteName = "button_ckecked";
		}
		else{
			ThirdSubmissionGamePauseSprite.spriteName = "button_blank";
		}

		// Uses the same highlighting as the daily challenge screen: the first IndexVal characters
		// are wrapped in a white NGUI colour tag.
		if(PlayerPrefs.GetInt("IndexVal") != PlayerPrefs.GetString("ChalangeString").Length){
			DailyChallengeMissionLabel.text = "[ffffff]"+ PlayerPrefs.GetString("ChalangeString").Remove(PlayerPrefs.GetInt("IndexVal")) + "[-]"+
				PlayerPrefs.GetString("ChalangeString").Substring(PlayerPrefs.GetInt("IndexVal"));
		}
		else if(PlayerPrefs.GetInt("IndexVal") == PlayerPrefs.GetString("ChalangeString").Length){
			DailyChallengeMissionLabel.text = "[ffffff]" + PlayerPrefs.GetString("ChalangeString") + "[-]";
		}
		// Hidden while paused and reactivated in OnDisable.
		SpecialPowerups.SetActive(false);
	}
	
	void DateTime(){
		
		ChallengeTime = System.DateTime.Today.AddDays(1).Subtract(System.DateTime.Now);
		TimeLeft = ChallengeTime.Hours + " : " + 
				   ChallengeTime.Minutes + " : " + ChallengeTime.Seconds;
		NextChallengeTimeLabel.text = "Next Challenge in\nTime : [b1d968]"+ TimeLeft +"[-]";
		
	}

	void OnDisable() {
		
		if(PlayerPrefs.GetInt("AdRemoved") == 0){
			AppLovin.HideAd();
		}
		
		SpecialPowerups.SetActive(true);
		LeftButtonGameObjectOnPauseMenu.transform.localPosition = new Vector3(-147.7037f,0,-312.1269f);
		RightButtonGameObjectOnPauseMenu.transform.localPosition = new Vector3(239.5217f,66.48711f,-312.1269f);
		MiddleObjectOnPauseMenu.transform.localScale = new Vector3(0,0,0);
	    
	}

	void PauseVibrateButtonOnClick(){

		audiomanagerScriptReff.MenuBtnSoundSound();
		// The sprite name holds the toggle state. A click flips it, saves the matching vibrate
		// string and updates PlayerScript.
		if(vibrateBg.spriteName == "vibration_pause_0n"){
			PlayerPrefs.SetString("vibrate","off");
			vibrateBg.spriteName = "vibration_pause_off";
			playerscript_ref.Vibration = false;
		}
		else{
			PlayerPrefs.SetString("vibrate","on");
			vibrateBg.spriteName = "vibration_pause_0n";
			playerscript_ref.Vibration = true;
		}
	}

	// Update is called once per frame
	void Update () {

		// Called every frame here rather than through InvokeRepeating.
		DateTime();

		if (Input.GetKeyDown ("escape")) {

			// realtimeSinceStartup keeps counting when timeScale is 0, so escape reloads the test
			// scene only after more than a second has passed since gamevalue.timeValue.
			if(Time.realtimeSinceStartup > gamevalue.timeValue + 1.0f){
				Application.LoadLevel("test");
			}
		}
	}
}
