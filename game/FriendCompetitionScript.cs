using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Each frame shows the points left to catch the friend ranked just above the player. It shows the
/// local best score instead when offline or not logged in.
/// </summary>
public class FriendCompetitionScript : MonoBehaviour {
	public GameObject friendImage;//game object for displaying friend's image.
	public UILabel friendScore;//ui label for displaying score
	int currentScore;//storing current score.
	int FriendAheadIndex;//storing the index of friend ahead of user.
	ScoreManager scoreScript;//reference of scoremanager script.
	FBDataInitializeScript fbinitObj;// reference of fbdatainit script
	Texture2D initialImage;


	bool playerFound;
	bool isCompetitonStart;//boolean for starting competition
	int playerIndex;//index of player in user data list.
	bool isNetAvailable;//device is connected to net or not
	void Start () {
		scoreScript = GameObject.Find ("GameManager").GetComponent<ScoreManager> ();
		fbinitObj=GameObject.Find("fbInitializeGO").GetComponent<FBDataInitializeScript>();
	}
	
	// Update is called once per frame
	void Update () {
		// Offline, the stored best is shown until this run's distance passes it, and then the
		// distance is shown.
		if(!CheckInternet()){//checking whether internet is available
			friendScore.text=PlayerPrefs.GetInt("HighScore").ToString();
			
			
			NGUIDebug.Log("high "+ PlayerPrefs.GetInt("HighScore"));
			NGUIDebug.Log("highnew "+(int)scoreScript.DistanceCoverd);
			if(PlayerPrefs.GetInt("HighScore")<(int)scoreScript.DistanceCoverd){
				
				NGUIDebug.Log("highnew coning here ");
				friendScore.text=((int)scoreScript.DistanceCoverd).ToString();
			}
		}
		else if(PlayerPrefs.GetInt("IsLoggedIn")==1){//checking that if user is logged in or not
				
				NGUIDebug.Log("highnew coning here  else");
			CompeteWithFriend();//if yes then com competition function is called.
		}
		else{
			friendScore.text=PlayerPrefs.GetInt("HighScore").ToString();
			NGUIDebug.Log("high "+ PlayerPrefs.GetInt("HighScore"));
			NGUIDebug.Log("highnew "+(int)scoreScript.DistanceCoverd);
			if(PlayerPrefs.GetInt("HighScore")<(int)scoreScript.DistanceCoverd){
				
				NGUIDebug.Log("highnew coning here ");
				friendScore.text=((int)scoreScript.DistanceCoverd).ToString();
			}
		}
	}
	void PostCallBack(FBResult result) {
        NGUIDebug.Log("postcallback" + result.Text);
    }
	
	public bool CheckInternet(){//cecking whether net is available or not
		if(Application.internetReachability==NetworkReachability.ReachableViaCarrierDataNetwork
			||Application.internetReachability==NetworkReachability.ReachableViaLocalAreaNetwork){
			isNetAvailable=true;
		}
		else{
			isNetAvailable=false;
		}
		return isNetAvailable;
	}
	
	void CompeteWithFriend(){//function for competition
		// The player lookup runs once per object, and again each frame until the collected list
		// holds the player. Lower list indices are treated as ranked ahead, so index minus one is
		// the next friend up.
		if(!playerFound){
			playerIndex=fbinitObj.userDataList.IndexOf(fbinitObj.userDataList.Find(x=>x.fid==PlayerPrefs.GetString("PlayerFBId")));
			FriendAheadIndex=playerIndex-1;
			playerFound=playerIndex!=-1;
			if(!playerFound)
				return;
		}
		
	// At -1 nobody is ahead, so the player's own picture and the larger of best and current
	// distance are shown.
	if(FriendAheadIndex==-1){
		
		
		
		friendImage.GetComponent<UITexture> ().mainTexture =fbinitObj.userDataList[playerIndex].image;
		
		
				if((int)scoreScript.DistanceCoverd<PlayerPrefs.GetInt("HighScore")){
					friendScore.text=PlayerPrefs.GetInt("HighScore").ToString();
					
				}
				else{
					friendScore.text=((int)scoreScript.DistanceCoverd).ToString();
					
				}
			
		
		
	}
		
	else{
			// This is the remaining gap, e.g. a friend on 500 with 320 covered shows 180.
			friendScore.text=(fbinitObj.userDataList[FriendAheadIndex].score-(int)scoreScript.DistanceCoverd).ToString();
		
			friendImage.GetComponent<UITexture> ().mainTexture =fbinitObj.userDataList[FriendAheadIndex].image;
		}
		// Passing a friend posts to the feed once and targets the next friend up. Posting stops
		// when the index reaches -1.
		if(FriendAheadIndex>=0){
		if(((int)scoreScript.DistanceCoverd)>fbinitObj.userDataList[FriendAheadIndex].score){
				var feedParams = new Dictionary<string, string>();
				feedParams.Add("message","Hey i have scored "+ ((int)scoreScript.DistanceCoverd)+"  points in Night Surfer  and beat my friend "+fbinitObj.userDataList[FriendAheadIndex].name+".");
				feedParams.Add("link","https://www.facebook.com/appcenter/YOUR_FACEBOOK_APP_ID?fb_source=search&fbsid=1101");
				FB.API("me/feed", Facebook.HttpMethod.POST, PostCallBack, feedParams);

				FriendAheadIndex--;
			}
		
	}
		
	}
	
}
