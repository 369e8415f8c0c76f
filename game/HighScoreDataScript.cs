/*
 * Draws the friends leaderboard from FBDataInitializeScript's userDataList into two label sets:
 * GetScoreResult fills the game-over screen and GetScoreResultMain the leaderboard scene. Both
 * show a spinner and stop while isFBDataCollected is false. Otherwise they merge a best score into
 * the player's list entry, found by PlayerFBId, and sort the list from high to low. Each then
 * fills one row per entry and hides the border slots up to ten that have no entry. Start must run
 * first, since it looks up the ScoreManager on GameManager and the shared FBDataInitializeScript
 * on fbInitializeGO.
 */
using UnityEngine;
using System;

public class HighScoreDataScript : MonoBehaviour {

	public GameObject[] borderSprite;
	public GameObject[] borderSpriteMain;
	public UILabel[] leaderboardRankLabel;
	public UILabel[] nameLabels;
	public UILabel[] scoreLabels;
	public GameObject[] friendImage;

	public UILabel[] nameLabels1;
	public UILabel[] scoreLabels1;
	public GameObject[] friendImage1;

	public string secretKey = "12345";
	private Texture2D texture2D;

	private string playerFBname;

	private string UUID;

	private GameObject gameObjectfb;
	public GameOverFBDataScript gameOverHUDFB;
	private FBDataInitializeScript fbinitObj;
	private string fids;
	public bool isScorePosted;
	public GameObject loadingSpriteGO;
	public GameObject loadingSpriteLB;
	private ScoreManager scoreScript;

	void Start (){
		scoreScript = GameObject.Find ("GameManager").GetComponent <ScoreManager>();
		fbinitObj = GameObject.Find ("fbInitializeGO").GetComponent <FBDataInitializeScript> ();
		texture2D = new Texture2D(100, 100);
	}
	
	private void SortList(){
		int playerIndex = fbinitObj.userDataList.IndexOf (fbinitObj.userDataList.Find (x => x.fid ==  PlayerPrefs.GetString ("PlayerFBId")));
		if (int.Parse(PlayerPrefs.GetString ("HighScore")) < (int)scoreScript.DistanceCoverd) {
			int indx = fbinitObj.userDataList.IndexOf (fbinitObj.userDataList.Find (x => x.fid ==  PlayerPrefs.GetString ("PlayerFBId")));
			fbinitObj.userDataList.Sort(delegate(FBDataInitializeScript.UserData x, FBDataInitializeScript.UserData y) {return x.score.CompareTo(y.score);});
		}
	}

	private void PostCallBack(string response){
    }

	public void  GetScoreResult (){
		// Returns early while data is still being collected; GameOverScript.GetAllDataAgainNow
		// calls again once the flag is true.
		if (!fbinitObj.isFBDataCollected) {
			CSDebug.Log ("isFBDataCollected not done");
			loadingSpriteGO.SetActive (true);
			return;
		} 
		loadingSpriteGO.SetActive (false);
		// If the player's id is missing from the list, IndexOf returns -1 and the list is shown as
		// it is.
		int playerIndex = fbinitObj.userDataList.IndexOf (fbinitObj.userDataList.Find (x => x.fid ==  PlayerPrefs.GetString ("PlayerFBId")));
		// A saved best above the list entry replaces the entry, so the saved best is kept.
		if (playerIndex >= 0 && PlayerPrefs.GetInt ("HighScore") > fbinitObj.userDataList[playerIndex].score) {
			fbinitObj.userDataList[playerIndex].score = PlayerPrefs.GetInt ("HighScore");
			// Comparing y to x sorts from high to low: scores 50, 80, 30 become 80, 50, 30, so row
			// 0 holds the best.
			fbinitObj.userDataList.Sort(delegate(FBDataInitializeScript.UserData x, FBDataInitializeScript.UserData y) {return y.score.CompareTo(x.score);});
		}
		// The first entry with a null name ends the loop and leaves later labels as they were.
		// Names of 14 or more characters are cut to 14 plus "..".
		for (int i =0; i< fbinitObj.userDataList.Count; i++) {
			if (fbinitObj.userDataList[i].name == null)
				break;
			if (fbinitObj.userDataList[i].name.Length >= 14) {
				nameLabels[i].text = fbinitObj.userDataList[i].name.Substring (0, 14)+"..";
			}else{
				nameLabels[i].text = fbinitObj.userDataList[i].name;
			}
			scoreLabels[i].text = fbinitObj.userDataList[i].score.ToString ();
			friendImage[i].GetComponent<UITexture>().mainTexture = fbinitObj.userDataList[i].image;
		}
		// Slots from Count up to 9 lose their border: with 4 entries slots 4 through 9 are hidden,
		// and with 10 or more none are.
		for (int i = fbinitObj.userDataList.Count; i <10; i++) {
			borderSprite[i].SetActive (false);
		}
	}

	/// <summary>
	/// Unlike GetScoreResult, this compares against this run's DistanceCoverd and writes it to the
	/// HighScore pref first. A saved 120 and a run of 150 store 150, set the player's entry to 150
	/// and resort. Unused slots also get their rank label cleared.
	/// </summary>
	public void GetScoreResultMain(){
		if (!fbinitObj.isFBDataCollected) {
			loadingSpriteLB.SetActive (true);
		}else{
			CSDebug.Log ("HighScore "+PlayerPrefs.GetInt("HighScore"));
			loadingSpriteLB.SetActive (false);
			if (PlayerPrefs.GetInt ("HighScore") < (int)scoreScript.DistanceCoverd) {
				PlayerPrefs.SetInt ("HighScore", (int)scoreScript.DistanceCoverd);
				int playerIndex = fbinitObj.userDataList.IndexOf(fbinitObj.userDataList.Find (x => x.fid ==  PlayerPrefs.GetString ("PlayerFBId")));
				fbinitObj.userDataList[playerIndex].score = PlayerPrefs.GetInt ("HighScore");
				fbinitObj.userDataList.Sort(delegate(FBDataInitializeScript.UserData x, FBDataInitializeScript.UserData y) {return y.score.CompareTo(x.score);});
			}
			for (int i =0; i< fbinitObj.userDataList.Count; i++) {
				if (fbinitObj.userDataList[i].name == null)
					break;
				if (fbinitObj.userDataList[i].name.Length >= 14) {
					nameLabels1[i].text = fbinitObj.userDataList[i].name.Substring (0, 14)+"..";
				}else{
					nameLabels1[i].text = fbinitObj.userDataList[i].name;
				}
				scoreLabels1[i].text = fbinitObj.userDataList[i].score.ToString ();
				friendImage1[i].GetComponent<UITexture>().mainTexture = fbinitObj.userDataList[i].image;
			}
			for (int i = fbinitObj.userDataList.Count; i <10; i++) {
				borderSpriteMain[i].SetActive (false);
				leaderboardRankLabel[i].text = string.Empty;
			}
		}
	}
}
