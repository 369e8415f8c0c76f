/*
 * Sends this device's best score to a score server and fills two five-row global leaderboards from
 * its reply. The unsuffixed label sets belong to the game-over screen and the sets ending in 1 to
 * the leaderboard scene. Each fetch takes two requests: an initial one that must answer exactly
 * "done", then the record request whose lines are parsed into rows. The device identifier saved
 * under UUID in Awake tags every request and picks out the player's row for highlighting. Both
 * fetch paths set the shared isGlobalDataCollected flag, which GameOverScript reads to skip
 * refetching.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class GlobalHighScoreDataScript: MonoBehaviour{

	public UILabel[]  nameLabels;
	public UILabel[]  rankLabels;
	public UILabel[]  scoreLabels;

	public UILabel[]  nameLabels1;
	public UILabel[]  rankLabels1;
	public UILabel[]  scoreLabels1;

	string PostScoreUrl = "http://scores.example/HighScore/newnightsurfer/postScore.php";
	string  GetHighscoreUrl = "http://scores.example/HighScore/newnightsurfer/getnewrecord.php";
	string  GetHighscoreUrlInitial = "http://scores.example/HighScore/newnightsurfer/cronHighscores.php";

	string UUID;
	public bool scoreIsPosted;

	public GameObject[] yellow_spriteGameOver;
	public GameObject[] yellow_spriteGameOver1;

	public GameObject loadingSpriteGBLB;
	public GameObject loadingSpriteGBGO;
	public bool isGlobalDataCollected;
	public GameObject internetunavailableGO_HUD;
	public GameObject internetunavailableLB_HUD;
	public GameObject gbLeaderBrd_HUDLB;
	public GameObject gbLeaderBrd_HUDGO;
	
	void  Awake (){
		// The identifier is copied into PlayerPrefs so every request below reads the same UUID
		// key.
		UUID = SystemInfo.deviceUniqueIdentifier;
		PlayerPrefs.SetString ("UUID", UUID);
	}

	void Start (){
		internetunavailableGO_HUD.SetActive (false);
		internetunavailableLB_HUD.SetActive (false);
	}

	public void PostGlobalScore(int GOscore)
    {
		NGUIDebug.Log (" UUID  from global "+PlayerPrefs.GetString ("UUID"));
		StartCoroutine(PostGlobalScoreData(PlayerPrefs.GetString("UUID"), GOscore));
    }

	public  IEnumerator  PostGlobalScoreData (string uid, int score){
		string _username = PlayerPrefs.GetString ("username");

		WWWForm  form  =  new  WWWForm();
		form.AddField("uid", uid);
		form.AddField("score", score);
		form.AddField("name", _username);

		yield return new WaitForSeconds(0.2f);
		WWW  www  =  new  WWW(PostScoreUrl,  form);
		yield return www;
		if (www.text == "done") {
			NGUIDebug.Log ("posted ");
			scoreIsPosted = true;
		} else {
			NGUIDebug.Log ("There was an error " + www.error);
			print ("There was an error posting the high score: " + www.error);
		}
	}

	#region LeaderboardData

	public void GetGlobalUserDataVal ()
	{
		StartCoroutine ("GetScoreMainInitial");
	}

	public void  GetScoreMainNew(){
		StartCoroutine ("GetScoreMain");
	}

	/// <summary>
	/// Any reply other than "done", including the empty text of a failed request, hides the spinner
	/// and board and shows the unavailable panel. isGlobalDataCollected is not set on this path.
	/// </summary>
	IEnumerator  GetScoreMainInitial (){
		WWWForm  form  =  new WWWForm();
		form.AddField("uid", PlayerPrefs.GetString("UUID"));
		WWW  www  =  new  WWW(GetHighscoreUrlInitial,  form);
		yield return www;
		if (www.text == "done") {
			NGUIDebug.Log ("AlexTesting done");
			GetScoreMainNew ();
		} else {
			CSDebug.Log ("if response" + www.text);
			loadingSpriteGBGO.SetActive (false);
			internetunavailableGO_HUD.SetActive (true);
			gbLeaderBrd_HUDGO.SetActive (false);
			CSDebug.Log ("if completed response" + www.text);
		}
	}

	private IEnumerator  GetScoreMain(){
		// The four counters advance together, so each equals the number of rows stored so far.
		int nameIndex = 0;
		int scoreIndex = 0;
		int rankIndex = 0;
		int uidIndex = 0;
		int currentuserIndex = -1;
		WWWForm  form  =  new WWWForm();
		// The "IsVal" toggle flips on each fetch; both branches send the same fields.
		if (PlayerPrefs.GetInt ("IsVal") == 0)
		{
			NGUIDebug.Log ("checkval if");
			form.AddField("uid", PlayerPrefs.GetString("UUID"));
			form.AddField("val", 0);
			PlayerPrefs.SetInt ("IsVal",1);
		}else {
			NGUIDebug.Log ("checkval else");
			form.AddField("uid", PlayerPrefs.GetString("UUID"));
			form.AddField("val", 0);
			PlayerPrefs.SetInt ("IsVal",0);
		}
		WWW  www  =  new  WWW(GetHighscoreUrl,  form);
		yield return www;
		if (www.text == string.Empty) {
		} else {
			// For a reply "Ann$90$1$u1\nBob$70$2$u2\n", Trim drops the final newline and Split
			// gives two lines. names, scores, rank and uid each get two entries, and if this
			// device's UUID is u2, currentuserIndex becomes 1.
			string response = www.text;
			response = response.Trim ();
			// Each line has the form name$score$rank$uid. The arrays hold 5 entries, so a sixth
			// line, or one with fewer than four '$' fields (an error text), is skipped.
			string [] lines = response.Split (new char[]{ '\n'});
			string[] rank = new string[5];
			string[] names = new string[5];
			string[] scores = new string[5];
			string[] uid = new string[5];
			string[] result = new string[4];
			foreach (string line in lines) {
				result = line.Split (new char[]{ '$' });
				if (result.Length < 4 || nameIndex >= 5)
					continue;
					names [nameIndex++] = result [0];
					scores [scoreIndex++] = result [1];
					rank [rankIndex++] = result [2];
					uid [uidIndex++] = result [3];

				// The row whose uid matches this device's UUID becomes the highlighted row; when
				// there is no match no row is highlighted.
				if (result [3] == PlayerPrefs.GetString ("UUID")) {
					currentuserIndex = uidIndex - 1;
				}
			}

			while (lines.Length <= 0) {
				yield return  new WaitForSeconds(0.2f);
			}

			// One row is written every 0.5 s. The first null name ends the loop, so with fewer
			// than five rows the lower labels keep their earlier text. Names of ten or more
			// characters show their first ten plus "..", so a 12-character name loses its last two
			// characters.
			for ( int i = 0 ; i < 5 ; i++) {
				if (names [i] == null)
					break;
				if (names [i].Length >= 10) {
					nameLabels [i].text = names [i].Substring (0, 10)+"..";
				}else if (i == currentuserIndex){
					nameLabels [i].GetComponent<UILabel>().text = names[i];
				}else {
					nameLabels [i].text = names [i];
				}
				scoreLabels [i].text = scores [i];
				rankLabels [i].text = rank [i];
				yield return  new WaitForSeconds(0.5f);
			}
		}
		// These lines also run on an empty reply, which leaves every row as it is.
		isGlobalDataCollected = true;
		loadingSpriteGBGO.SetActive (false);
		// The player's row gets its yellow sprite, and its three labels are wrapped in NGUI color
		// markup, which tints the text and closes with [-].
		if (currentuserIndex >= 0) {
			yellow_spriteGameOver [currentuserIndex].SetActive (true);
			nameLabels [currentuserIndex].GetComponent<UILabel>().text = "[caff5b]"+nameLabels [currentuserIndex].text+"[-]";
			scoreLabels [currentuserIndex].GetComponent<UILabel>().text = "[caff5b]"+scoreLabels [currentuserIndex].text+"[-]";
			rankLabels [currentuserIndex].GetComponent<UILabel>().text = "[caff5b]"+rankLabels [currentuserIndex].text+"[-]";
		}
	}
	#endregion

	#region LEADERBOARDSCENE

	/// <summary>
	/// Same two-step fetch for the leaderboard-scene sets, with its own spinner and panels, a
	/// 14-character name cut and 0.1 s between rows. It shares the IsVal toggle and
	/// isGlobalDataCollected with the game-over path.
	/// </summary>
	public void GetGlobalUserDataVal1 ()
	{
		StartCoroutine ("GetScoreMainInitial1");
	}

	public void  GetScoreMainNew1(){
		StartCoroutine ("GetScoreMain1");
	}

	IEnumerator  GetScoreMainInitial1 (){
		WWWForm  form  =  new WWWForm();
		form.AddField("uid", PlayerPrefs.GetString("UUID"));
		WWW  www  =  new  WWW(GetHighscoreUrlInitial,  form);
		yield return www;
		if (www.text == "done") {
			GetScoreMainNew1 ();
		} else {
			loadingSpriteGBLB.SetActive (false);
			internetunavailableLB_HUD.SetActive (true);
			gbLeaderBrd_HUDLB.SetActive (false);
		}
	}

	private IEnumerator  GetScoreMain1(){
		int nameIndex = 0;
		int scoreIndex = 0;
		int rankIndex = 0;
		int uidIndex = 0;
		int currentuserIndex = -1;
		WWWForm  form  =  new WWWForm();
		if (PlayerPrefs.GetInt ("IsVal") == 0)
		{
			NGUIDebug.Log ("checkval if new");
			form.AddField("uid", PlayerPrefs.GetString("UUID"));
			form.AddField("val", 0);
			PlayerPrefs.SetInt ("IsVal",1);
		}else {
			NGUIDebug.Log ("checkval else new");
			form.AddField("uid", PlayerPrefs.GetString("UUID"));
			form.AddField("val", 0);
			PlayerPrefs.SetInt ("IsVal",0);
		}
		WWW  www  =  new  WWW(GetHighscoreUrl,  form);
		yield return www;
		if (www.text == string.Empty) {
		} else {
			string response = www.text;   
			response = response.Trim ();
			string [] lines = response.Split (new char[]{ '\n'});
			string[] rank = new string[5];
			string[] names = new string[5];
			string[] scores = new string[5];
			string[] uid = new string[5];
			string[] result = new string[4];
			foreach (string line in lines) {
				result = line.Split (new char[]{ '$' });
				// A sixth line, or one with fewer than four '$' fields, is skipped.
				if (result.Length < 4 || nameIndex >= 5)
					continue;
				// An exception while storing a row is logged, and the loop goes on to the UUID
				// check for that line.
				try{
					names [nameIndex++] = result [0];
					scores [scoreIndex++] = result [1];
					rank [rankIndex++] = result [2];
					uid [uidIndex++] = result [3];
				}catch (Exception e)
				{
					CSDebug.Log (""+e.Message);
				}
				if (result [3] == PlayerPrefs.GetString ("UUID")) {
					currentuserIndex = uidIndex - 1;
				}
			}

			while (lines.Length <= 0) {
				yield return  new WaitForSeconds(0.2f);
			}

			for ( int i = 0 ; i < 5 ; i++) {
				if (names [i] == null)
					break;
				if (names [i].Length >= 14) {
					nameLabels1 [i].text = names [i].Substring (0, 14)+"..";
				}else if (i == currentuserIndex){
					nameLabels1 [i].GetComponent<UILabel>().text = names[i];
				}else {
					nameLabels1 [i].text = names [i];
				}
				scoreLabels1 [i].text = scores [i];
				rankLabels1 [i].text = rank [i];
				yield return  new WaitForSeconds(0.1f);
			}
		}
		isGlobalDataCollected = true;
		loadingSpriteGBLB.SetActive (false);
		// Highlights the player's row in the scene sets the same way, using
		// yellow_spriteGameOver1.
		if (currentuserIndex >= 0) {
			yellow_spriteGameOver1 [currentuserIndex].SetActive (true);
			nameLabels1 [currentuserIndex].GetComponent<UILabel>().text = "[caff5b]" + nameLabels1 [currentuserIndex].text + "[-]";
			scoreLabels1 [currentuserIndex].GetComponent<UILabel>().text = "[caff5b]" + scoreLabels1 [currentuserIndex].text + "[-]";
			rankLabels1 [currentuserIndex].GetComponent<UILabel>().text = "[caff5b]" + rankLabels1 [currentuserIndex].text + "[-]";
		}
	}
	#endregion
}
