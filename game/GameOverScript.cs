/*
 * Drives the game-over screen's two leaderboard tabs, friends and global, by choosing which
 * panels, spinners and tab sprites are visible. The choice rests on the PlayerPrefs flags
 * IsLoggedIn and name and on device reachability. OnEnable picks the first view and the two button
 * handlers switch tabs. Both hand the loading itself to HighScoreDataScript.GetScoreResult or
 * GlobalHighScoreDataScript.GetGlobalUserDataVal. Delayed loads run as coroutines started by name:
 * GetAllData waits two seconds before a global fetch, and GetAllDataAgainNow polls
 * FBDataInitializeScript until its isFBDataCollected flag turns true.
 */
using UnityEngine;
using System.Collections;

public class GameOverScript : MonoBehaviour {

	private HighScoreDataScript highScoreScript;
	public GlobalHighScoreDataScript globalHighScoreDataScript;

	public GameOverFBDataScript gameOverFBDataScript;
	private FBDataInitializeScript fbintiialzescript;

	public GameObject tryAgainImage;
	public GameObject logInImage;

	public GameObject fbLeaderBrd_btn;
	public GameObject gbLeaderBrd_btn;

	public GameObject fbLeaderBrd_HUD;
	public GameObject gbLeaderBrd_HUD;

	public GameObject fbLogIn_HUD;
	public GameObject gbLogIn_HUD;

	private UISlicedSprite fbLeaderBrd_btnSprite;
	private UISlicedSprite gbLeaderBrd_btnSprite;

	public GameObject loadingSpriteGO;
	public GameObject loadingSpriteLB;
	public GameObject loadingSpriteGBGO;
	public GameObject connectionFailure_HUD;

	public ScoreManager scoreHandler;
	public GameObject loadingSprite;

    /// <summary>
    /// Last result of CheckInternet; it is written on every call and read only there.
    /// </summary>
    bool isNetAvailable;

	void Awake (){
		connectionFailure_HUD.SetActive (false);
		fbLeaderBrd_btnSprite = fbLeaderBrd_btn.GetComponentInChildren<UISlicedSprite>(); 
		gbLeaderBrd_btnSprite = gbLeaderBrd_btn.GetComponentInChildren<UISlicedSprite>(); 
	}

	/// <summary>
	/// Unless AdRemoved is set, the gameoverAd counter grows by one per game-over screen, and an ad
	/// is shown when the counter is a multiple of three. Starting from an unset key (read as 0),
	/// the counts 1, 2, 3 show an ad only on the third, then again on the sixth.
	/// </summary>
	void Start ()
	{
		if (PlayerPrefs.GetInt ("AdRemoved") == 0) {
			PlayerPrefs.SetInt ("gameoverAd", PlayerPrefs.GetInt ("gameoverAd")+1);
			if (PlayerPrefs.GetInt("gameoverAd") % 3 == 0)
			{
				StartApp.StartAppWrapper.showAd ();
				StartApp.StartAppWrapper.loadAd ();
			}
		}
	}

	/// <summary>
	/// Runs each time the screen is activated, so the view is recomputed on every game over.
	/// IsLoggedIn 1 selects the friends tab. Not logged in with name 1, which OnSubmitButton sets,
	/// selects the global tab. Any other combination leaves every panel as it was.
	/// </summary>
	void OnEnable (){
		// GameObject.Find returns null when no active object has that name, and the chained
		// GetComponent then throws.
		fbintiialzescript = GameObject.Find ("fbInitializeGO").GetComponent <FBDataInitializeScript> ();
		highScoreScript = GameObject.Find ("fbHighScoreGO").GetComponent <HighScoreDataScript>();
		fbintiialzescript = GameObject.Find ("fbInitializeGO").GetComponent <FBDataInitializeScript> ();
		if (PlayerPrefs.GetInt ("IsLoggedIn") == 1) {
			if (CheckInternet ()) {
				gbLeaderBrd_btnSprite.spriteName = "Global";
				fbLeaderBrd_btnSprite.spriteName = "Friends_Pressed";
				fbLeaderBrd_HUD.SetActive (true);
				highScoreScript.GetScoreResult ();
			} else {
				fbLeaderBrd_HUD.SetActive (false);
				fbLogIn_HUD.SetActive (true);
				tryAgainImage.SetActive (true);
				logInImage.SetActive (false);
			}
		} else if (PlayerPrefs.GetInt ("IsLoggedIn") == 0 && PlayerPrefs.GetInt ("name") == 1) {
			if (CheckInternet ()) {
				gbLeaderBrd_btnSprite.spriteName = "Global_Pressed";
				fbLeaderBrd_btnSprite.spriteName = "Friends";
				gbLeaderBrd_HUD.SetActive (true);
				gbLogIn_HUD.SetActive (false);
				fbLogIn_HUD.SetActive (false);
				loadingSpriteGBGO.SetActive (true);
				connectionFailure_HUD.SetActive (false);
				globalHighScoreDataScript.GetGlobalUserDataVal ();
			} else {
				CSDebug.Log ("new  case  net false");
				gbLeaderBrd_HUD.SetActive (false);
				gbLogIn_HUD.SetActive (false);
			}
		}
		CSDebug.Log ("GetScoreResultouter"+fbLeaderBrd_HUD.activeSelf);
	}

	void Update (){
		// In Unity the escape key is also the Android back button; here it loads the test scene.
		if (Input.GetKeyDown ("escape")) {
			Application.LoadLevel ("test");
		}
	}

	/// <summary>
	/// Switches to the friends tab. The pressed tab's UIButton is disabled so it can't be clicked
	/// again and the other is re-enabled. Every global panel and spinner is hidden before the
	/// friends view is chosen.
	/// </summary>
	void FBLeaderBoardButton ()
	{

        gbLeaderBrd_btnSprite.spriteName = "Global";
		fbLeaderBrd_btnSprite.spriteName = "Friends_Pressed";
        gbLeaderBrd_btn.GetComponent<UIButton>().isEnabled = true;
        fbLeaderBrd_btn.GetComponent<UIButton>().isEnabled = false;
        gbLeaderBrd_HUD.SetActive (false);
		loadingSpriteGBGO.SetActive (false);
		connectionFailure_HUD.SetActive (false);
		gbLogIn_HUD.SetActive (false);

		if (PlayerPrefs.GetInt ("IsLoggedIn") == 0) {
			fbLogIn_HUD.SetActive (true);
			fbLeaderBrd_HUD.SetActive (false);
		} else {
			if (CheckInternet ()) {
				fbLogIn_HUD.SetActive (false);
				fbLeaderBrd_HUD.SetActive (true);
				CSDebug.Log ("from clicking on FBdata button"+fbintiialzescript.isFBDataCollected);
				// Friend data that is already collected is drawn at once. Otherwise the spinner
				// shows and GetAllDataAgainNow requests the data and draws it once the flag turns
				// true.
				if (fbintiialzescript.isFBDataCollected) {
					highScoreScript.GetScoreResult ();
				} else {
					CSDebug.Log ("Get data again");
					loadingSpriteGO.SetActive (true);
					StartCoroutine ("GetAllDataAgainNow");
				}
			}else {
				fbLogIn_HUD.SetActive (true);
				fbLeaderBrd_HUD.SetActive (false);
				logInImage.SetActive (false);
				tryAgainImage.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Mirror of FBLeaderBoardButton for the global tab: the friends spinner and panels are hidden,
	/// and GetGlobalLedarboardData decides what the global tab shows.
	/// </summary>
	void GBLeaderBoardButton ()
	{
		loadingSpriteGO.SetActive (false);
		connectionFailure_HUD.SetActive (false);
        gbLeaderBrd_btn.GetComponent<UIButton>().isEnabled = false;
        fbLeaderBrd_btn.GetComponent<UIButton>().isEnabled = true;
		gbLeaderBrd_btnSprite.spriteName = "Global_Pressed";
		fbLeaderBrd_btnSprite.spriteName = "Friends";
		fbLogIn_HUD.SetActive (false);
		fbLeaderBrd_HUD.SetActive (false);
		GetGlobalLedarboardData ();
	}

	void GetGlobalLedarboardData (){
		if (CheckInternet ()) {
			CSDebug.Log ("IsLoggedIn  "+PlayerPrefs.GetInt("IsLoggedIn"));
			// The name entry panel appears only with neither a saved name nor a login, so a
			// logged-in player with no name goes straight to the board.
			if (PlayerPrefs.GetInt ("name") == 0 && PlayerPrefs.GetInt("IsLoggedIn") == 0 ) {
				gbLeaderBrd_HUD.SetActive (false);
				gbLogIn_HUD.SetActive (true);
			} else {
				gbLeaderBrd_HUD.SetActive (true);
				gbLogIn_HUD.SetActive (false);
				// isGlobalDataCollected is only ever set to true once a board has been filled, so
				// later visits reuse the filled labels without fetching again.
				if (!globalHighScoreDataScript.isGlobalDataCollected){
					loadingSpriteGBGO.SetActive (true);
					StartCoroutine ("GetAllData");
				}
			}
		} else {
			loadingSpriteGBGO.SetActive (false);
			gbLeaderBrd_HUD.SetActive (false);
			gbLogIn_HUD.SetActive (false);
			connectionFailure_HUD.SetActive (true);
		}
	}

	/// <summary>
	/// The placeholder text or an empty label leaves everything unchanged. Otherwise the name is
	/// saved, the name flag makes later visits skip the entry panel, the saved HighScore is posted,
	/// and the board is fetched.
	/// </summary>
	void OnSubmitButton ()
	{
		if(yourname.text == "Player Name" || yourname.text.Length < 1){
		}else {
			loadingSpriteGBGO.SetActive (true);
			PlayerPrefs.SetInt ("name", 1);
			PlayerPrefs.SetString ("username", yourname.text);
			gbLogIn_HUD.SetActive (false);
			gbLeaderBrd_HUD.SetActive (true);
			globalHighScoreDataScript.PostGlobalScore (PlayerPrefs.GetInt ("HighScore"));
			// PostGlobalScore and GetAllData run as separate coroutines with nothing linking them,
			// so the two-second wait in GetAllData is all that places the fetch after the post.
			StartCoroutine ("GetAllData");
		}
	}

	IEnumerator GetAllData (){
		yield return new WaitForSeconds (2f);
		globalHighScoreDataScript.GetGlobalUserDataVal ();
	}

	IEnumerator GetAllDataAgainNow ()
	{
		// HighScoreDataScript finds the player's row by the PlayerFBId stored here.
		PlayerPrefs.SetString ("PlayerFBId", FB.UserId);
		fbintiialzescript.CheckInternetConnectionNew ();
		// Polls every 0.2 s for as long as isFBDataCollected stays false, then waits two more
		// seconds before drawing.
		while (!fbintiialzescript.isFBDataCollected) {
			yield return new WaitForSeconds (0.2f); 
		}
		CSDebug.Log ("GetAllDataAgainNow completed");
		yield return new WaitForSeconds (2f);
		highScoreScript.GetScoreResult ();
	}

    public bool CheckInternet()
    {
		// Only a LAN/Wi-Fi or carrier-data route as reported by the device counts. No request is
		// made, so true does not mean a server will answer.
		if(Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork){
            isNetAvailable = true;
        } else {
            isNetAvailable = false;
        }
        return isNetAvailable;
    }

	public  UILabel yourname;

	/// <summary>
	/// Retry for the connection-failure panel. Unlike GetGlobalLedarboardData, only the name flag
	/// is checked, so a logged-in player without a name gets the entry panel. With no route nothing
	/// changes and the failure panel stays up.
	/// </summary>
	void TryAgain_GlobalButton (){
		if (CheckInternet ()) {
			if (PlayerPrefs.GetInt ("name") == 0) {
				connectionFailure_HUD.SetActive (false);
				gbLogIn_HUD.SetActive (true);
			} else {
				connectionFailure_HUD.SetActive (false);
				gbLogIn_HUD.SetActive (false);
				gbLeaderBrd_HUD.SetActive (true);
				if (!globalHighScoreDataScript.isGlobalDataCollected){
					loadingSpriteGBGO.SetActive (true);
					StartCoroutine ("GetAllData");
				}
			}
		}
	}
}
