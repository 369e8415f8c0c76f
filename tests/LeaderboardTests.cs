using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using UnityEngine;
using Xunit;

// Global and friends leaderboards, played from the start's scene.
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
	static string GameOver(int seconds = 6)
	{
		PlayerPrefs.SetInt("TutorailScene", 1);
		string run = Run("tap Play", "wait " + seconds, "see LargeMeargeWithSpaceGo/PosThree");
		string obstacle = PathOf(Engine.SceneObjects.First(g => g.activeInHierarchy && g.GetComponent<Collider>() != null && HitTags.Contains(g.tag)));
		run += Run("hit " + obstacle, "wait 5", "hit " + obstacle, "wait 5", "hit " + obstacle, "wait 3");
		Assert.True(Shown("UI Root/GameOver"));
		return run;
	}

	// Another phone's score, posted to the score server as the game ("postScore.php") or the Facebook stand-in
	// ("scores") posts one.
	static void Post(int port, string page, string uid, string name, int score)
	{
		var form = new FormUrlEncodedContent(new Dictionary<string, string> { { "uid", uid }, { "name", name }, { "score", score.ToString() } });
		new HttpClient().PostAsync("http://127.0.0.1:" + port + "/HighScore/" + page, form).Result.EnsureSuccessStatusCode();
	}

	// Runs a test with the score server stand-in started and WWW_HOST pointed at it, as the start does.
	static void Served(Action<int> test)
	{
		string net = Environment.GetEnvironmentVariable("INTERNET");
		int port = ScoreServer.Server.Start(0);
		Environment.SetEnvironmentVariable("WWW_HOST", "127.0.0.1:" + port);
		try { FB.Reset(); test(port); }
		finally
		{
			Environment.SetEnvironmentVariable("INTERNET", net);
			Environment.SetEnvironmentVariable("WWW_HOST", null);
			ScoreServer.Server.Stop();
		}
	}

	// Runs a test against a score server in trouble, on the port that Served hands over: it takes every post ("done"),
	// and answers the list request with the text that the test sets.
	static string listReply;
	static void Answering(Action test) => Served(port =>
	{
		ScoreServer.Server.Stop();
		var listener = new System.Net.HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		System.Threading.Tasks.Task.Run(() =>
		{
			while (listener.IsListening)
			{
				try
				{
					var context = listener.GetContext();
					byte[] body = System.Text.Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath.EndsWith("getnewrecord.php") ? listReply : "done");
					context.Response.OutputStream.Write(body, 0, body.Length);
					context.Response.Close();
				}
				catch (Exception) { }
			}
		});
		try { test(); }
		finally { listener.Close(); }
	});

	// This phone's user on the friends board, as the Facebook stand-in names it.
	static string Me => "Player " + SystemInfo.deviceUniqueIdentifier.Substring(0, 6);

	static string[] Rows(string board, int count) { return Enumerable.Range(1, count).Select(i => Text(board + "/Row" + i + "/Name") + " " + Text(board + "/Row" + i + "/Score")).ToArray(); }

	// Five better players: the named player's own row comes fifth with its rank, and a better run posts the new best.
	[Fact]
	public void GlobalBoardTakesANamePostsTheBestAndShowsTheTopFive() => Served(port =>
	{
		Host.Start(1);
		foreach (var (uid, name, score) in new[] { ("a", "Ann", 50000), ("b", "Ben", 30000), ("c", "Cid", 20000), ("d", "Dot", 10000), ("e", "Eve", 8000) })
			Post(port, "postScore.php", uid, name, score);
		Environment.SetEnvironmentVariable("INTERNET", "none");
		GameOver();
		int best = PlayerPrefs.GetInt("HighScore");
		Run("tap Global");
		Assert.True(Shown("GameOver/ConnectionFailure/Text"));
		Environment.SetEnvironmentVariable("INTERNET", null);
		Run("tap TryAgain", "tap Submit", "type NameInput", "tap Submit", "wait 3");
		Assert.Equal(0, PlayerPrefs.GetInt("name"));
		Assert.True(Shown("GameOver/GlobalLogin/NameInput"));
		Run("type NameInput Surferdude99", "tap Submit", "wait 6");
		Assert.Equal(new[] { "Ann 50000", "Ben 30000", "Cid 20000", "Dot 10000", "[caff5b]Surferdude..[-] [caff5b]" + best + "[-]" }, Rows("GameOver/GlobalBoard", 5));
		Assert.Equal("[caff5b]6[-]", Text("GameOver/GlobalBoard/Row5/Rank"));
		Assert.True(Shown("GameOver/GlobalBoard/Row5/Highlight"));
		Assert.False(Shown("GameOver/GlobalBoard/Row2/Highlight"));

		// A better run reaches the score server, and the leaderboard screen opens its global board at once.
		Run("tap PlayAgain");
		GameOver(12);
		Assert.True(PlayerPrefs.GetInt("HighScore") > best);
		Run("tap Home", "tap Leaderboard", "wait 3");
		Assert.Equal("[caff5b]" + PlayerPrefs.GetInt("HighScore") + "[-]", Text("Leaderboard/GlobalBoard/Row5/Score"));
		Assert.True(Shown("Leaderboard/GlobalBoard/Row5/Highlight"));
		Environment.SetEnvironmentVariable("INTERNET", "none");
		Run("tap Global");
		Assert.True(Shown("Leaderboard/ConnectionFailure/Text"));
		Assert.False(Shown("Leaderboard/GlobalBoard"));
	});

	// Another phone's better score is on the friends board after the login, and the next run counts down to it.
	[Fact]
	public void FriendsBoardAfterLoginAndTheCompetitionLabelInTheNextRun() => Served(port =>
	{
		Host.Start(1);
		GameOver();
		int best = PlayerPrefs.GetInt("HighScore");
		Post(port, "scores", "bob", "Bob", best + 100);
		Post(port, "scores", "cid", "Cid", 5);
		Run("tap Friends");
		Assert.True(Shown("GameOver/FriendsLogin/LoginImage"));
		Run("tap LoginImage", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("IsLoggedIn"));
		Assert.False(Shown("GameOver/FriendsLogin"));
		Assert.Equal(new[] { "Bob " + (best + 100), Me + " " + best, "Cid 5" }, Rows("GameOver/FriendsBoard", 3));
		Assert.False(Shown("GameOver/FriendsBoard/Row4"));

		// The next run counts down to Bob's score, and passing him posts to the feed.
		Run("tap PlayAgain", "wait 1");
		ScoreManager score = GameObject.Find("GameManager").GetComponent<ScoreManager>();
		Assert.InRange(int.Parse(Text("GamePlay/Competition/FriendScore")) + (int)score.DistanceCoverd - (best + 100), -1, 1);
		string passed = Run("wait " + ((best + 200) / 30));
		Assert.Contains("beat my friend Bob", passed);
		Assert.InRange(int.Parse(Text("GamePlay/Competition/FriendScore")) - (int)score.DistanceCoverd, -1, 1);
	});

	// The leaderboard screen offers the login (or, offline, the reconnect image) and opens the friends board after it.
	[Fact]
	public void LoginOnTheLeaderboardScreen() => Served(port =>
	{
		Post(port, "scores", "bob", "Bob", 900);
		Environment.SetEnvironmentVariable("INTERNET", "none");
		Host.Start(1);
		Run("tap Leaderboard");
		Environment.SetEnvironmentVariable("INTERNET", null);
		PlayerPrefs.SetInt("HighScore", 300);
		Assert.True(Shown("Leaderboard/FriendsLogin/Reconnect"));
		Assert.False(Shown("Leaderboard/FriendsLogin/LoginImage"));
		Run("tap Home", "tap Leaderboard");
		Assert.False(Shown("Leaderboard/FriendsLogin/Reconnect"));
		Run("tap LoginImage");
		Assert.False(Shown("Leaderboard/FriendsLogin"));
		Assert.Equal(new[] { "Bob 900", Me + " 300" }, Rows("Leaderboard/FriendsBoard", 2));
		Assert.False(Shown("Leaderboard/FriendsBoard/Row3"));
		// A score server that lost this phone's score: the run's label waits for the player's place in the friends
		// list, and the game-over board shows the scores it holds.
		ScoreServer.Server.Stop();
		ScoreServer.Server.Start(port);
		Post(port, "scores", "bob", "Bob", 100000);
		Host.Start(1, reset: false);
		Assert.DoesNotContain("Exception", GameOver() + Run("tap Friends", "wait 1"));
		Assert.Equal(new[] { "Bob 100000" }, Rows("GameOver/FriendsBoard", 1));
	});

	// An error text instead of the list, or more lines than the board holds: the board shows the whole rows that it
	// can read, the loading sprite goes, and a row is marked as the player's only when it is.
	[Fact]
	public void GlobalBoardShowsOnlyTheRowsItCanRead() => Answering(() =>
	{
		Host.Start(1);
		listReply = "Error: too many connections";
		string o = Run("tap Leaderboard", "tap Global", "type NameInput Sam", "tap Submit", "wait 3");
		Assert.DoesNotContain("Exception", o);
		Assert.False(Shown("Leaderboard/LoadingGlobal"));
		Assert.False(Shown("Leaderboard/GlobalBoard/Row2/Highlight"));
		listReply = string.Join("\n", new[] { "Ann", "Ben", "Cid", "Dot", "Eve", "Fay" }.Select((n, i) => n + "$" + (900 - i * 100) + "$" + (i + 1) + "$" + n));
		Run("tap Home");
		GameOver();
		Run("tap Global", "wait 6");
		Assert.Equal(new[] { "Ann 900", "Ben 800", "Cid 700", "Dot 600", "Eve 500" }, Rows("GameOver/GlobalBoard", 5));
		Assert.False(Shown("GameOver/LoadingGlobal"));
		Assert.False(Shown("GameOver/GlobalBoard/Row2/Highlight"));
	});

	// A weaker run leaves a saved best above the friends list's entry in place: the entry takes the best.
	[Fact]
	public void FriendsBoardKeepsTheSavedBestAfterAWeakerRun() => Served(port =>
	{
		Host.Start(1);
		Run("tap Leaderboard", "tap LoginImage", "tap Home");
		PlayerPrefs.SetInt("HighScore", 100000);
		GameOver();
		Run("tap Friends", "wait 1");
		Assert.Equal(100000, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(new[] { Me + " 100000" }, Rows("GameOver/FriendsBoard", 1));
	});
}
