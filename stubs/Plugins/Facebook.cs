// Stand-in for the Facebook SDK (FB, FBResult, Facebook.HttpMethod): a local sign-in service with
// one user. FB.API keeps scores posted to "me/scores" and answers reads of scores with them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { GET, POST, DELETE }
}

public delegate void FacebookDelegate (FBResult result);

public class FBResult
{
	public string Text { get; private set; }
	public string Error { get; private set; }
	public FBResult (string text, string error = null) { Text = text; Error = error; }
}

public static class FB
{
	public const string AppId = "local-app";
	const string LocalId = "local-user", LocalName = "Local Player";
	static Dictionary<string, int> sScores = new Dictionary<string, int>();
	static Dictionary<string, string> sNames = new Dictionary<string, string>();
	static int sPosts;

	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }
	public static string UserId { get; private set; } = "";

	// The session and the player's kept score live in the device's storage (PlayerPrefs), as the SDK keeps its
	// token, so Init restores them on the next start.
	public static void Init (Action onInitComplete, Action<bool> onHideUnity = null)
	{
		IsInitialized = true;
		if (PlayerPrefs.GetString("FB.session") == LocalId)
		{
			IsLoggedIn = true;
			UserId = LocalId;
			if (PlayerPrefs.GetString("FB.score") != "") sScores[LocalId] = int.Parse(PlayerPrefs.GetString("FB.score"));
		}
		if (onInitComplete != null) onInitComplete();
	}

	public static void Login (string scope, FacebookDelegate callback = null)
	{
		IsLoggedIn = true;
		UserId = LocalId;
		PlayerPrefs.SetString("FB.session", LocalId);
		Engine.Print("facebook: logged in as " + LocalId);
		if (callback != null) callback(new FBResult("{\"id\":\"" + LocalId + "\"}"));
	}

	// "me/scores" POST (form "score") keeps the score; GET of "me/scores" or "APPID/scores" lists scores best first,
	// GET "me" names the user, "me/feed" POST posts.
	public static void API (string query, Facebook.HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null)
	{
		string path = query.Split('?')[0].Trim('/'), text = null, error = null;
		if (!IsLoggedIn) error = "not logged in";
		else if (method == Facebook.HttpMethod.POST && path == "me/scores")
		{
			sScores[UserId] = int.Parse(formData["score"]);
			PlayerPrefs.SetString("FB.score", formData["score"]);
			Engine.Print("facebook: score " + sScores[UserId] + " posted");
			text = "true";
		}
		else if (method == Facebook.HttpMethod.POST && path == "me/feed")
		{
			Engine.Print("facebook: feed " + (formData != null && formData.ContainsKey("message") ? formData["message"] : ""));
			text = "{\"id\":\"" + UserId + "_" + (++sPosts) + "\"}";
		}
		else if (method == Facebook.HttpMethod.GET && (path == "me/scores" || path == AppId + "/scores"))
		{
			List<string> rows = new List<string>();
			foreach (KeyValuePair<string, int> s in sScores.OrderByDescending(e => e.Value))
				rows.Add("{\"user\":{\"id\":\"" + s.Key + "\",\"name\":\"" + (sNames.ContainsKey(s.Key) ? sNames[s.Key] : LocalName) + "\"},\"score\":" + s.Value + "}");
			text = "{\"data\":[" + string.Join(",", rows) + "]}";
		}
		else if (method == Facebook.HttpMethod.GET && path == "me") text = "{\"id\":\"" + UserId + "\",\"name\":\"" + LocalName + "\"}";
		else error = "unsupported request " + method + " " + path;
		if (callback != null) callback(new FBResult(text, error));
	}

	public static void Feed (string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "",
		string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "",
		Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
	{
		Engine.Print("facebook: feed shared " + link);
		if (callback != null) callback(new FBResult("{\"id\":\"" + LocalId + "_" + (++sPosts) + "\"}"));
	}

	// For tests only: signs out and forgets the kept scores.
	public static void Reset () { IsLoggedIn = false; UserId = ""; sScores.Clear(); sNames.Clear(); sPosts = 0; }

	// For tests only: a friend's posted score.
	public static void AddFriendScore (string id, string name, int score) { sNames[id] = name; sScores[id] = score; }
}
