using UnityEngine;
using System.Collections.Generic;
using System.Text.Json;
using Facebook;

/// <summary>
/// Collects the logged-in player's and friends' scores for the friends leaderboard and the run's
/// competition label, and posts the player's score.
/// </summary>
public class FBDataInitializeScript : MonoBehaviour {

	public class UserData
	{
		public string fid;
		public string name;
		public int score;
		public Texture image;
	}

	public List<UserData> userDataList = new List<UserData>();
	public bool isFBDataCollected;
	public bool isNetAvailable;
	public GlobalHighScoreDataScript globalHighScoreDataScript;

	// A signed-in player's scores are collected as the level starts.
	void Start ()
	{
		FB.Init(CheckInternetConnectionNew);
	}

	public void CheckInternetConnectionNew ()
	{
		isNetAvailable = Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
		if(isNetAvailable && FB.IsLoggedIn)
			FB.API("/" + FB.AppId + "/scores", HttpMethod.GET, ScoresCallback);
	}

	void ScoresCallback (FBResult result)
	{
		if(result.Error != null)
			return;
		userDataList.Clear();
		foreach(JsonElement entry in JsonDocument.Parse(result.Text).RootElement.GetProperty("data").EnumerateArray())
		{
			UserData user = new UserData();
			user.fid = entry.GetProperty("user").GetProperty("id").GetString();
			user.name = entry.GetProperty("user").GetProperty("name").GetString();
			user.score = entry.GetProperty("score").GetInt32();
			userDataList.Add(user);
		}
		isFBDataCollected = true;
	}

	// A named player's score goes to the score server, a signed-in player's to Facebook.
	public void PostScoreLoggedInToFacebook (int score)
	{
		if(PlayerPrefs.GetInt("name") == 1)
			globalHighScoreDataScript.PostGlobalScore(score);
		if(!FB.IsLoggedIn)
			return;
		Dictionary<string, string> form = new Dictionary<string, string>();
		form.Add("score", score.ToString());
		FB.API("me/scores", HttpMethod.POST, null, form);
	}
}
