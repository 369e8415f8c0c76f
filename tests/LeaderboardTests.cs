using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using UnityEngine;
using Xunit;

// J17 global and J18 friends leaderboards, played from the start's scene.
[Collection("scene")]
public class LeaderboardTests
{
	static readonly string[] HitTags = { "TenTan", "obstacle", "CubeObstacle", "BarrigadeSmall", "Huppon", "Guppon", "BackLukabackTrigr", "LukaFront", "FireAnimObst" };

	static string Run(params string[] commands) { return string.Join("\n", commands.Select(Host.Command)); }
	static string Text(string path) { return Host.Find(path, true)?.GetComponent<UILabel>().text; }
	static bool Shown(string path) { return Host.Find(path, true) != null; }

	static string PathOf(GameObject g)
	{
		string p = g.name;
		for (Transform t = g.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
		return p;
	}

	// A run ended as a player ends it: an obstacle comes into view and the player runs into it three times,
	// getting up in between; the game-over screen follows the claw's grab.
	static void GameOver()
	{
		PlayerPrefs.SetInt("TutorailScene", 1);
		Run("tap Play", "wait 6", "see LargeMeargeWithSpaceGo/PosThree");
		string obstacle = PathOf(Engine.SceneObjects.First(g => g.activeInHierarchy && g.GetComponent<Collider>() != null && HitTags.Contains(g.tag)));
		Run("hit " + obstacle, "wait 5", "hit " + obstacle, "wait 5", "hit " + obstacle, "wait 3");
		Assert.True(Shown("UI Root/GameOver"));
	}

	// Another player's score, posted to the score server as the game posts one.
	static void Post(int port, string uid, string name, int score)
	{
		var form = new FormUrlEncodedContent(new Dictionary<string, string> { { "uid", uid }, { "name", name }, { "score", score.ToString() } });
		new HttpClient().PostAsync("http://127.0.0.1:" + port + "/HighScore/postScore.php", form).Result.EnsureSuccessStatusCode();
	}

	[Fact]
	public void GlobalBoardTakesANamePostsTheBestAndShowsTheTopFive()
	{
		string net = Environment.GetEnvironmentVariable("INTERNET");
		int port = ScoreServer.Server.Start(0);
		Environment.SetEnvironmentVariable("WWW_HOST", "127.0.0.1:" + port);
		try
		{
			Host.Start(1);
			foreach (var (uid, name, score) in new[] { ("a", "Ann", 5000), ("b", "Ben", 3000), ("c", "Cid", 100), ("d", "Dot", 50), ("e", "Eve", 10) })
				Post(port, uid, name, score);
			Environment.SetEnvironmentVariable("INTERNET", "none");
			GameOver();
			int best = PlayerPrefs.GetInt("HighScore");
			Run("tap Global");
			Assert.True(Shown("GameOver/ConnectionFailure/Text"));
			Environment.SetEnvironmentVariable("INTERNET", net);
			Run("tap TryAgain", "tap Submit", "type NameInput", "tap Submit", "wait 3");
			Assert.Equal(0, PlayerPrefs.GetInt("name"));
			Assert.True(Shown("GameOver/GlobalLogin/NameInput"));
			Run("type NameInput Surferdude99", "tap Submit", "wait 6");
			string[] names = Enumerable.Range(1, 5).Select(i => Text("GameOver/GlobalBoard/Row" + i + "/Name")).ToArray();
			Assert.Equal(new[] { "Ann", "Ben", "[caff5b]Surferdude..[-]", "Cid", "Dot" }, names);
			Assert.Equal("[caff5b]" + best + "[-]", Text("GameOver/GlobalBoard/Row3/Score"));
			Assert.True(Shown("GameOver/GlobalBoard/Row3/Highlight"));
			Assert.False(Shown("GameOver/GlobalBoard/Row1/Highlight"));

			// The saved name opens the leaderboard screen's global board at once.
			Run("tap Home", "tap Leaderboard", "wait 2");
			Assert.Equal("[caff5b]Surferdude99[-]", Text("Leaderboard/GlobalBoard/Row3/Name"));
			Assert.True(Shown("Leaderboard/GlobalBoard/Row3/Highlight"));
			Environment.SetEnvironmentVariable("INTERNET", "none");
			Run("tap Global");
			Assert.True(Shown("Leaderboard/ConnectionFailure/Text"));
			Assert.False(Shown("Leaderboard/GlobalBoard"));
		}
		finally
		{
			Environment.SetEnvironmentVariable("INTERNET", net);
			Environment.SetEnvironmentVariable("WWW_HOST", null);
			ScoreServer.Server.Stop();
		}
	}

	[Fact]
	public void FriendsBoardAfterLoginAndTheCompetitionLabelInTheNextRun()
	{
		FB.Reset();
		Host.Start(1);
		GameOver();
		int best = PlayerPrefs.GetInt("HighScore");
		FB.AddFriendScore("bob", "Bob", best + 100);
		FB.AddFriendScore("cid", "Cid", 5);
		Run("tap Friends");
		Assert.True(Shown("GameOver/FriendsLogin/LoginImage"));
		Run("tap LoginImage", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("IsLoggedIn"));
		Assert.False(Shown("GameOver/FriendsLogin"));
		string[] rows = Enumerable.Range(1, 3).Select(i => Text("GameOver/FriendsBoard/Row" + i + "/Name") + " " + Text("GameOver/FriendsBoard/Row" + i + "/Score")).ToArray();
		Assert.Equal(new[] { "Bob " + (best + 100), "Local Player " + best, "Cid 5" }, rows);
		Assert.False(Shown("GameOver/FriendsBoard/Row4"));

		// The next run counts down to Bob's score, and passing him posts to the feed.
		Run("tap PlayAgain", "wait 1");
		ScoreManager score = GameObject.Find("GameManager").GetComponent<ScoreManager>();
		Assert.InRange(int.Parse(Text("GamePlay/Competition/FriendScore")) + (int)score.DistanceCoverd - (best + 100), -1, 1);
		string passed = Run("wait " + ((best + 200) / 30));
		Assert.Contains("beat my friend Bob", passed);
		Assert.InRange(int.Parse(Text("GamePlay/Competition/FriendScore")) - (int)score.DistanceCoverd, -1, 1);
	}

	// The leaderboard screen offers the login (or, offline, the reconnect image) and opens the friends board after it.
	[Fact]
	public void LoginOnTheLeaderboardScreen()
	{
		string net = Environment.GetEnvironmentVariable("INTERNET");
		FB.Reset();
		FB.AddFriendScore("bob", "Bob", 900);
		Environment.SetEnvironmentVariable("INTERNET", "none");
		try { Host.Start(1); Run("tap Leaderboard"); }
		finally { Environment.SetEnvironmentVariable("INTERNET", net); }
		PlayerPrefs.SetInt("HighScore", 300);
		Assert.True(Shown("Leaderboard/FriendsLogin/Reconnect"));
		Assert.False(Shown("Leaderboard/FriendsLogin/LoginImage"));
		Run("tap Home", "tap Leaderboard");
		Assert.False(Shown("Leaderboard/FriendsLogin/Reconnect"));
		Run("tap LoginImage");
		Assert.False(Shown("Leaderboard/FriendsLogin"));
		Assert.Equal(new[] { "Bob 900", "Local Player 300" }, Enumerable.Range(1, 2).Select(i => Text("Leaderboard/FriendsBoard/Row" + i + "/Name") + " " + Text("Leaderboard/FriendsBoard/Row" + i + "/Score")));
		Assert.False(Shown("Leaderboard/FriendsBoard/Row3"));
	}

	// A weaker run leaves a saved best above the friends list's entry in place: the entry takes the best.
	[Fact]
	public void FriendsBoardKeepsTheSavedBestAfterAWeakerRun()
	{
		FB.Reset();
		Host.Start(1);
		Run("tap Leaderboard", "tap LoginImage", "tap Home");
		PlayerPrefs.SetInt("HighScore", 100000);
		GameOver();
		Run("tap Friends", "wait 1");
		Assert.Equal(100000, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal("Local Player 100000", Text("GameOver/FriendsBoard/Row1/Name") + " " + Text("GameOver/FriendsBoard/Row1/Score"));
	}
}
