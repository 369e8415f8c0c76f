/*
 * Runs the leaderboard screen, which switches between a Facebook friends board and a global board.
 * Start picks the opening view from network reachability and the saved IsLoggedIn and name flags.
 * The two tab buttons, the name submit button and the retry button reach the same decisions by
 * toggling login, board, loading and connection-failure panels. Loading is handed to
 * HighScoreDataScript, FBDataInitializeScript and GlobalHighScoreDataScript, and coroutines wait
 * on their collected flags or a fixed delay before asking them to fill the boards. Escape loads
 * the test scene.
 */
using UnityEngine;
using System.Collections;
public class LeaderBooardHUDMainScript : MonoBehaviour {

	//fb leaderBoard specific

	public GameObject loadingSpriteGBGO,loadingSpriteGBLB;
	public GameObject loadingSpriteGO,loadingSpriteLB;
	private UISlicedSprite facebook_sprite;
	public GameObject facebookIcon;
	public GameObject challengeText;
	private  static  LeaderBoardHUDScript instance;
	public GameObject logInImage,tryToReconnectImage;
	public GameObject LeaderBoardHUD,MenuScreenHUD;
	private Vector3 fbBoardPos;
	 
	private AudiomanagerScript audiomanagerScriptReff;


	
	
	private HighScoreDataScript highScoreScript;
	private FBDataInitializeScript fbintiialzescript;
	public GlobalHighScoreDataScript globalHighScoreDataScript;
	private bool pass=false;
	private bool isNetAvailable=false;
	public GameObject connectionFailureLB_HUD;
	
	public ScoreManager scoreHandler;
	public UILabel yourname;
	public GameObject fbLeaderBrd_btn;
	public GameObject gbLeaderBrd_btn,fbLeaderBrd_HUD,gbLeaderBrd_HUD;
	public GameObject fbLogIn_HUD,gbLogIn_HUD;
	private UISlicedSprite fbLeaderBrd_btnSprite;
	private UISlicedSprite gbLeaderBrd_btnSprite;
	public GameObject MainMenu;
	
	void Awake () {
		
		// The tab sprites are cached in Awake so they exist before Start's ManageCenterLeaderBoard
		// renames them.
		fbLeaderBrd_btnSprite=fbLeaderBrd_btn.GetComponentInChildren<UISlicedSprite>();
		gbLeaderBrd_btnSprite=gbLeaderBrd_btn.GetComponentInChildren<UISlicedSprite>();
		
	}
	
	void  Start () {
		
		// HideAd is called only while AdRemoved is still 0, and once a purchase sets it to 1 the
		// call is skipped.
		if(PlayerPrefs.GetInt("AdRemoved")==0)
		{
			AppLovin.HideAd();
		}
		
		connectionFailureLB_HUD.SetActive(false);
		audiomanagerScriptReff=GameObject.Find("AudioManager").GetComponent<AudiomanagerScript>();
		// This is a global setting, so the device screen stops dimming from here on, beyond this
		// screen.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		fbBoardPos=fbLeaderBrd_HUD.transform.position;
		
		highScoreScript=GameObject.Find("fbHighScoreGO").GetComponent<HighScoreDataScript>();
		fbintiialzescript=GameObject.Find("fbInitializeGO").GetComponent<FBDataInitializeScript>();
		
		// Runs after the lookups above, because every branch uses the cached scripts and panels.
		ManageCenterLeaderBoard();
		
	}
	
	void Update()
	{
		
		if(Input.GetKeyDown("escape"))
		{
			Application.LoadLevel("test");
		}
	}

	void OnEnable()
	{

	}
	
	void ManageCenterLeaderBoard()
	{
		
		// There are three outcomes. Online and logged in shows friends. Online and logged out but
		// with a saved name shows global and requests its data at once. Anything else shows the
		// Facebook login panel.
		if(CheckInternet())
		{
			if(PlayerPrefs.GetInt("IsLoggedIn")==1)
			{
				gbLeaderBrd_btnSprite.spriteName="global";
				fbLeaderBrd_btnSprite.spriteName="friends_pressed";
				DisplayFaceBookLeaderBoard();
			}
			else if(PlayerPrefs.GetInt("IsLoggedIn")==0 && PlayerPrefs.GetInt("name")==1)
			{
				CSDebug.Log("new  case  net true");
				gbLeaderBrd_btnSprite.spriteName="globalpressed";
				fbLeaderBrd_btnSprite.spriteName="friends_normal";
				gbLeaderBrd_HUD.SetActive(true);
				gbLogIn_HUD.SetActive(false);
				fbLogIn_HUD.SetActive(false);
				loadingSpriteGBLB.SetActive(true);
				connectionFailureLB_HUD.SetActive(false);
				// Requests global data directly here, without the 2-second delay that GetAllData
				// adds.
				globalHighScoreDataScript.GetGlobalUserDataVal1();
				
			}
			
			else
			{
				pass=true;
				CenterHudOfflineFb();
			}
		}
		else 
		{
			pass=true;
			CenterHudOfflineFb();
		}
		
	}
	
	
	
	void DisplayFaceBookLeaderBoard()
	{
		fbLogIn_HUD.SetActive(false);
		fbLeaderBrd_HUD.SetActive(true);
		// If Facebook data is already collected, the board is filled at once. Otherwise a spinner
		// shows and GetAllDataAgainNow polls until collection finishes.
		if(fbintiialzescript.isFBDataCollected)
		{
			highScoreScript.GetScoreResultMain();
		}
		else
		{
			CSDebug.Log("Get data again");
			loadingSpriteLB.SetActive(true); 
			StartCoroutine("GetAllDataAgainNow");	
		}
	}

	void CenterHudOfflineFb()
	{
		fbLogIn_HUD.SetActive(true);
		fbLeaderBrd_HUD.SetActive(false);
		// Chooses between the login and reconnect images using FBDataInitializeScript's
		// reachability flag, not this class's own isNetAvailable.
		if(!fbintiialzescript.isNetAvailable)
		{
			logInImage.SetActive(false);
			tryToReconnectImage.SetActive(true);			
		}
		else
		{
			logInImage.SetActive(true);
			tryToReconnectImage.SetActive(false);
			
		}
	
	}
	
	
	void  FBLeaderBoardButton()
	{
		
		gbLeaderBrd_btnSprite.spriteName="global";
		fbLeaderBrd_btnSprite.spriteName="friends_pressed";
		gbLeaderBrd_btn.GetComponent<UIButton>().isEnabled=true;
		// Disabling the pressed tab's button and enabling the other keeps the active tab from
		// being clicked again.
		fbLeaderBrd_btn.GetComponent<UIButton>().isEnabled=false;
		gbLeaderBrd_HUD.SetActive(false);
		gbLogIn_HUD.SetActive(false);
		loadingSpriteGBLB.SetActive(false);
		connectionFailureLB_HUD.SetActive(false);
		// Login state is checked before connectivity, so a logged-out user sees the login panel
		// even offline, with the images left as they were.
		if(PlayerPrefs.GetInt("IsLoggedIn")==0)
		{
			fbLogIn_HUD.SetActive(true);
			fbLeaderBrd_HUD.SetActive(false);
		}
		else if(CheckInternet())
		{
			fbLogIn_HUD.SetActive(false);
			fbLeaderBrd_HUD.SetActive(true);
			if(fbintiialzescript.isFBDataCollected)
			{
				highScoreScript.GetScoreResultMain();
			}
			else
			{
				CSDebug.Log("Get data again");
				loadingSpriteLB.SetActive(true); 
			    StartCoroutine("GetAllDataAgainNow");			
			}
		}
		else
		{
			fbLogIn_HUD.SetActive(true);
			fbLeaderBrd_HUD.SetActive(false);
			logInImage.SetActive(false);
			tryToReconnectImage.SetActive(true);
		}
		
		
	}
	
	void OnSubmitButton()
	{
		CSDebug.Log("name must be of atleast 1 word");
		// The placeholder Player Name or an empty field is rejected and nothing changes, while the
		// log line above prints on every press.
		if(yourname.text=="Player Name"||yourname.text.Length<1) // no name entered
		{
			
		}
		else
		{
			
			// name=1 records that a global name exists, which ManageCenterLeaderBoard,
			// GetGlobalLedarboardData and TryAgain_GlobalButton all read.
			PlayerPrefs.SetInt("name",1);
			PlayerPrefs.SetString("username",yourname.text);
			
			gbLogIn_HUD.SetActiveRecursively(false);
			gbLeaderBrd_HUD.SetActive(true);
			loadingSpriteGBLB.SetActive(true);
			int CoverdDistance=(int)scoreHandler.DistanceCoverd;
            	
			// Posts the saved HighScore, not this run's distance. GetAllData then waits 2 seconds
			// before reading the board, which separates the post from the read.
			globalHighScoreDataScript.PostGlobalScore(PlayerPrefs.GetInt("HighScore"));
			StartCoroutine("GetAllData");
		}
	}
	void GBLeaderBoardButton()
	{
		gbLeaderBrd_btnSprite.spriteName="globalpressed";
		fbLeaderBrd_btnSprite.spriteName="friends_normal";
		gbLeaderBrd_btn.GetComponent<UIButton>().isEnabled=false;
		fbLeaderBrd_btn.GetComponent<UIButton>().isEnabled=true;
		fbLogIn_HUD.SetActive(false);
		fbLeaderBrd_HUD.SetActive(false);
		loadingSpriteLB.SetActive(false);
		connectionFailureLB_HUD.SetActive(false);
		GetGlobalLedarboardData();
		
		
	}
	
	
	void GetGlobalLedarboardData()
	{
		if(CheckInternet())
		{
		
			// The global board needs a saved name or a Facebook login, and with neither the name
			// entry panel opens instead.
			if(PlayerPrefs.GetInt("name")==0 && PlayerPrefs.GetInt("IsLoggedIn")==0)
			{
				gbLeaderBrd_HUD.SetActive(false);
				gbLogIn_HUD.SetActiveRecursively(true);
			}
			else
			{
				gbLeaderBrd_HUD.SetActive(true);
				gbLogIn_HUD.SetActiveRecursively(false);
				// Data that is already collected stays on screen without another request.
				if(!globalHighScoreDataScript.isGlobalDataCollected)
				{
					loadingSpriteGBLB.SetActive(true); 	
					StartCoroutine("GetAllData");
					
				}
				
			}
		}
		else
		{
			// When offline, all global panels are hidden and only the connection-failure panel
			// shows.
			loadingSpriteGBLB.SetActive(false);
			gbLeaderBrd_HUD.SetActive(false);
			gbLogIn_HUD.SetActiveRecursively(false);
			connectionFailureLB_HUD.SetActive(true);
		}
	}
	
	IEnumerator GetAllData()
	{
		
		// Waits a fixed 2 seconds before requesting global data.
		yield return new WaitForSeconds(2f);
		
	globalHighScoreDataScript.GetGlobalUserDataVal1();
		
		
	}
	

	
	
	private IEnumerator GetAllDataAgainNow()
	{
		
		// Saves the Facebook user id, restarts collection, then polls every 0.2 seconds. The loop
		// has no time limit and keeps polling until isFBDataCollected turns true.
		PlayerPrefs.SetString("PlayerFBId",FB.UserId);
		fbintiialzescript.CheckInternetConnectionNew();
		
		while(!fbintiialzescript.isFBDataCollected)
		
		{
			
			yield return new WaitForSeconds(0.2f);
			
		}
		CSDebug.Log("GetAllDataAgainNow completed");
		// A further 2 seconds pass after collection before the board is filled.
		yield return new WaitForSeconds(2f);
		highScoreScript.GetScoreResultMain();
	}
	
	
	/// <summary>
	/// LAN/Wi-Fi and carrier data both count as online. Only reachability is tested, not a working
	/// connection. The result is also stored in isNetAvailable.
	/// </summary>
	private bool CheckInternet()
	{
		
			if(  (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
			   ||(Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork))
		{
			isNetAvailable=true;
		}
		else
		{
			isNetAvailable=false;
		}
	
		
		return isNetAvailable;
	}
	
	void TryAgain_GlobalButton()
	{
		// This checks only the name flag, so a Facebook-logged-in user without a saved name gets
		// the name entry panel. When offline, nothing changes.
		if(CheckInternet())
		{	if(PlayerPrefs.GetInt("name")==0)
			{
				connectionFailureLB_HUD.SetActive(false);
				gbLogIn_HUD.SetActive(true);
				gbLeaderBrd_HUD.SetActive(false);
			}
			else
			{   
				connectionFailureLB_HUD.SetActive(false);
				gbLogIn_HUD.SetActive(false);
				gbLeaderBrd_HUD.SetActive(true);
				if(!globalHighScoreDataScript.isGlobalDataCollected)
				{
					loadingSpriteGBLB.SetActive(true); 	
					StartCoroutine("GetAllData");
					
				}
				
			}
		}
		
	}
	
	

}
