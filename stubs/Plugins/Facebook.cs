// Stand-in for the Facebook SDK (FB, FBResult, Facebook.HttpMethod): a local sign-in service. Each phone signs in
// as its own user (id from the device id). Scores posted to "me/scores" are kept by the score-server stand-in,
// reached through WWW_HOST as the game's own URLs are, so every phone on this machine reads the others' as friends'.
using System;
using System.Collections.Generic;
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
	const string ScoresUrl = "http://facebook.local/facebook/scores";
	static int sPosts;

	public static bool IsInitialized { get; private set; }
	public static bool IsLoggedIn { get; private set; }
	public static string UserId { get; private set; } = "";

	// The session lives in the device's storage (PlayerPrefs), as the SDK keeps its token, so Init restores it.
	public static void Init (Action onInitComplete, Action<bool> onHideUnity = null)
	{
		IsInitialized = true;
		UserId = PlayerPrefs.GetString("FB.session");
		IsLoggedIn = UserId != "";
		if (onInitComplete != null) onInitComplete();
	}

	public static void Login (string scope, FacebookDelegate callback = null)
	{
		IsLoggedIn = true;
		UserId = SystemInfo.deviceUniqueIdentifier;
		PlayerPrefs.SetString("FB.session", UserId);
		Engine.Print("facebook: logged in as " + UserName());
		if (callback != null) callback(new FBResult("{\"id\":\"" + UserId + "\"}"));
	}

	static string UserName () { return "Player " + UserId.Substring(0, 6); }

	// Asks the score server: a form posts this user's score; the answer lists every posted score, best first,
	// one "id$name$score" a line.
	static string Scores (WWWForm form, out string error)
	{
		WWW www = new WWW(ScoresUrl, form);
		while (!www.isDone) System.Threading.Thread.Sleep(1);
		error = www.error;
		return www.text;
	}

	// "me/scores" POST (form "score") keeps the score; GET of "me/scores" or "APPID/scores" lists scores best first,
	// GET "me" names the user, "me/feed" POST posts.
	public static void API (string query, Facebook.HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null)
	{
		string path = query.Split('?')[0].Trim('/'), text = null, error = null;
		if (!IsLoggedIn) error = "not logged in";
		else if (method == Facebook.HttpMethod.POST && path == "me/scores")
		{
			WWWForm form = new WWWForm();
			form.AddField("uid", UserId);
			form.AddField("name", UserName());
			form.AddField("score", formData["score"]);
			Scores(form, out error);
			Engine.Print("facebook: score " + formData["score"] + (error == null ? " posted" : " not posted: " + error));
			text = error == null ? "true" : null;
		}
		else if (method == Facebook.HttpMethod.POST && path == "me/feed")
		{
			Engine.Print("facebook: feed " + (formData != null && formData.ContainsKey("message") ? formData["message"] : ""));
			text = "{\"id\":\"" + UserId + "_" + (++sPosts) + "\"}";
		}
		else if (method == Facebook.HttpMethod.GET && (path == "me/scores" || path == AppId + "/scores"))
		{
			List<string> rows = new List<string>();
			foreach (string line in Scores(null, out error).Split('\n', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] s = line.Split('$');
				rows.Add("{\"user\":{\"id\":\"" + s[0] + "\",\"name\":\"" + s[1] + "\"},\"score\":" + s[2] + "}");
			}
			text = error == null ? "{\"data\":[" + string.Join(",", rows) + "]}" : null;
		}
		else if (method == Facebook.HttpMethod.GET && path == "me") text = "{\"id\":\"" + UserId + "\",\"name\":\"" + UserName() + "\"}";
		else error = "unsupported request " + method + " " + path;
		if (callback != null) callback(new FBResult(text, error));
	}

	public static void Feed (string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "",
		string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "",
		Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
	{
		Engine.Print("facebook: feed shared " + link);
		if (callback != null) callback(new FBResult("{\"id\":\"" + UserId + "_" + (++sPosts) + "\"}"));
	}

	// For tests only: signs out.
	public static void Reset () { IsLoggedIn = false; UserId = ""; sPosts = 0; }
}
