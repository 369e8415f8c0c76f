using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using UnityEngine;

// The start and the menu/run, from the start's scene: splash, main menu, the run, pause, back key, ads.
[Collection("scene")]
public class StartTests
{
	static string C(params string[] cmds) { return string.Join("\n", cmds.Select(Host.Command)); }
	static GameObject G(string name) { return Host.Find(name); }
	static string Text(string path) { return G(path).GetComponent<UILabel>().text; }
	static string Sprite(string path) { return G(path).GetComponent<UISprite>().spriteName; }
	static int Score { get { return int.Parse(Text("GamePlay/Score")); } }

	[Fact]
	public void SplashTipThenStoryScreenFadesWhileTheCameraDrifts()
	{
		Dictionary<string, string> tips = new Dictionary<string, string> { { "boost", "Flash" }, { "CoinBag_render", "Coin Bag" },
			{ "double_jump", "double your jump" }, { "maganet", "collect stars" }, { "multiplyer", "Multiplier" }, { "star", "Coin Doubler" }, { "tornado", "obstacles" } };
		HashSet<string> seen = new HashSet<string>();
		for (int seed = 0; seed < 60 && seen.Count < 7; seed++)
		{
			Host.Start(seed, splash: true);
			Assert.Contains(tips[Sprite("PowerupTip")], Text("FirstPowerupLabel"));
			seen.Add(Sprite("PowerupTip"));
		}
		Assert.Equal(7, seen.Count);
		Assert.DoesNotContain("StoryScreen", C("wait 1.9"));
		string story = C("wait 0.2");
		Assert.Contains("hidden [UI Root/Splash]\nshown [UI Root/StoryScreen]", story);
		// The first image fades in, then all four fade out, while the camera drifts 0.1 a frame.
		Assert.Contains("StoryImage1 (alpha) = 0.00", story);
		Assert.Contains("StoryImage1 (alpha): 0.00 -> 1.00", C("wait 2"));
		string faded = C("wait 9");
		Assert.Equal(4, faded.Split('\n').Count(l => l.EndsWith(" (alpha) = 0.00")));
		Assert.Contains("Main Camera (camera): (24.7, 0.0, -10.0) -> (78.7, 0.0, -10.0)", faded);
		Assert.Contains("shown [UI Root/MainMenu]", C("tap Continue"));
	}

	[Fact]
	public void MenuCoinsBoardHeadsAndTheDailyGift()
	{
		Host.Start(1);
		Assert.Equal("5000", Text("MainMenu/TotalCoins"));
		Assert.Equal("life-indicator_color", Sprite("Head1"));
		PlayerPrefs.SetInt("TotalCoinOnGameOver", 42000);
		PlayerPrefs.SetInt("HighScore", 1234);
		C("tap Characters", "tap SelectWola", "tap Home");
		Assert.Equal("12000", Text("MainMenu/TotalCoins"));
		Assert.Equal("1234", G("HighScoreBoard").GetComponent<TextMesh>().text);
		Assert.True(new[] { "Head1", "Head2", "Head3" }.All(h => Sprite(h) == "Wola_head"));
		// The next day the splash arms the gift and the menu offers 500 coins; a second launch that day does not.
		PlayerPrefs.SetString("DailyDate", DateTime.Now.Date.AddDays(-1).ToShortDateString());
		Host.Start(1, splash: true, reset: false);
		Assert.Contains("shown [UI Root/GiftDailyCoin]", C("wait 2.1", "tap Continue"));
		Assert.Equal("", C("key escape"));
		Assert.Contains("\"12000\" -> \"12500\"", C("tap Collect"));
		Host.Start(1, splash: true, reset: false);
		string again = C("wait 2.1", "tap Continue");
		Assert.Contains("shown [UI Root/MainMenu]", again);
		Assert.DoesNotContain("GiftDailyCoin", again);
	}

	// The weekday tokens are cleared by the first launch on a Monday; a launch on any other day re-arms that.
	[Fact]
	public void WeeklyTokensClearOnTheFirstMondayLaunchOnly()
	{
		DayOfWeek today = DateTime.Now.DayOfWeek;
		foreach (int guard in new[] { 0, 1 })
		{
			Host.Start(1);
			foreach (string day in Enum.GetNames(typeof(DayOfWeek))) PlayerPrefs.SetInt(day, 1);
			PlayerPrefs.SetInt("UpdateDailyChallengeObject", guard);
			C("level test", "tap DailyChallenge");
			bool cleared = today == DayOfWeek.Monday && guard == 0;
			Assert.Equal(cleared ? "token_dim" : "token_bright", Sprite("Sunday/Token"));
			Assert.Equal(today == DayOfWeek.Monday ? 1 : 0, PlayerPrefs.GetInt("UpdateDailyChallengeObject"));
		}
	}

	[Fact]
	public void PlayRunsDistanceSpeedStepsObstaclesCoinsAndTerrain()
	{
		Host.Start(1);
		PlayerPrefs.SetInt("TutorailScene", 1);
		PlayerPrefs.SetInt("ScoreMultiplyer", 2);
		Host.Start(1, reset: false);
		string play = C("tap Play");
		Assert.Contains("hidden [UI Root/MainMenu]\nshown [UI Root/GamePlay]", play);
		Assert.Equal("2x", Text("GamePlay/Multiplier"));
		// A terrain piece coming into view chains the next; before 1 s it gets no coin pattern, after it does.
		string chained = C("see LargeMeargeWithSpaceGo");
		string next = chained.Split('\n').Single(l => l.StartsWith("shown [")).Substring(7).TrimEnd(']');
		Assert.DoesNotContain("CoinPattern", chained);
		int s = Score;
		C("wait 1");
		Assert.InRange(Score - s, 59, 61);
		string more = C("see " + next);
		Assert.Contains("shown [CoinPattern", more);
		Assert.Equal(2, more.Split('\n').Count(l => l.StartsWith("shown [")));
		// A marker coming into view places an obstacle only after 5 s.
		Assert.DoesNotContain("shown [", C("see LargeMeargeWithSpaceGo/PosFirst"));
		C("unsee LargeMeargeWithSpaceGo/PosFirst", "wait 4");
		Assert.Contains("shown [", C("see LargeMeargeWithSpaceGo/PosFirst"));
		PlayerScript ps = G("PlayerGB").GetComponent<PlayerScript>();
		Assert.Equal(40, ps.playerRunSpeed);
		C("wait 55");
		Assert.Equal(42, ps.playerRunSpeed);
		// Pieces chain on as they come into view; an inverse slope is followed flush by its slope, its boost jump off.
		Host.Start(1, reset: false);
		C("tap Play");
		string piece = "LargeMeargeWithSpaceGo";
		for (int i = 0; ; i++)
		{
			Assert.True(i < 100);
			string after = C("see " + piece).Split('\n').Last(l => l.StartsWith("shown [") && !l.Contains("CoinPattern")).Substring(7).TrimEnd(']');
			if (piece == "SlopeWithLargeNewInverseGo" && after == "SlopeWithLargeNewGo")
			{
				Assert.True((G(piece + "/SpawnPoint").transform.position - G(after).transform.position).magnitude < 0.01f);
				Assert.False(G(piece + "/BoostTrigerGo").activeSelf);
				break;
			}
			C("unsee " + piece + "/TerrainEnd");
			piece = after;
		}
	}

	[Fact]
	public void PauseResumeBackKeyRestartAndHome()
	{
		Host.Start(1);
		C("tap Play", "wait 1");
		Assert.Contains("shown [UI Root/Pause]", C("tap Pause"));
		int s = Score;
		// Paused, the player idles and a touch queues no jump for the resume.
		C("touch right", "wait 2");
		Assert.Equal(s, Score);
		Assert.True(G("PlayerGB").GetComponent<PlayerScript>().myAnim.IsPlaying("IdleBreath"));
		Assert.Contains("hidden [UI Root/Pause]", C("tap Resume"));
		C("wait 0.2");
		Assert.Equal(0, G("PlayerGB").transform.position.y);
		C("wait 0.8");
		Assert.True(Score > s + 25);
		// The back key pauses; a second press within a second is ignored, a later one goes home.
		Assert.Contains("shown [UI Root/Pause]", C("key escape"));
		Assert.DoesNotContain("level", C("key escape"));
		Assert.Contains("shown [UI Root/MainMenu]", C("wait 1", "key escape"));
		C("tap Play", "tap Pause");
		string restart = C("tap Restart");
		Assert.Contains("level test loaded", restart);
		Assert.DoesNotContain("MainMenu", restart);
		C("wait 1");
		Assert.InRange(Score, 29, 33);
		Assert.Contains("shown [UI Root/MainMenu]", C("tap Pause", "tap Home"));
	}

	[Fact]
	public void MenuBackKeyRatesEveryThirdPressThenAdOrQuit()
	{
		Host.Start(1);
		// A press in the menu's first second does nothing; after it every third press offers the rate dialog.
		Assert.Equal("", C("key escape"));
		C("wait 1");
		Assert.Contains("ad: startapp interstitial shown", C("key escape"));
		C("key escape");
		Assert.Contains("+ UI Root/MainMenu/RateDialog/Text", C("key escape"));
		string rate = C("tap RateNow");
		Assert.Contains("OpenURL market://details?id=", rate);
		Assert.Contains("- UI Root/MainMenu/RateDialog/Text", rate);
		for (int i = 0; i < 3; i++) Assert.Contains("ad: startapp interstitial shown", C("key escape"));
		Assert.False(Engine.QuitRequested);
		Environment.SetEnvironmentVariable("INTERNET", "none");
		try { C("key escape"); }
		finally { Environment.SetEnvironmentVariable("INTERNET", null); }
		Assert.True(Engine.QuitRequested);
		// Elsewhere: missions and the daily challenge go back to the menu; the store, characters and leaderboard reload.
		Host.Start(1);
		Assert.Contains("shown [UI Root/MainMenu]", C("tap Missions", "key escape"));
		Assert.Contains("shown [UI Root/MainMenu]", C("tap DailyChallenge", "key escape"));
		foreach (string screen in new[] { "Shop", "Characters", "Leaderboard" })
			Assert.Contains("level test loaded", C("tap " + screen, "key escape"));
		// From game over the store's back key returns to game over, whose own back key goes home.
		PlayerPrefs.SetInt("TutorailScene", 1);
		C("tap Play", "wait 1");
		G("Obstacle_stoneEnd").SetActiveRecursively(true);
		C("wait 0.05", "hit Obstacle_stoneEnd", "wait 4", "hit Obstacle_stoneEnd", "wait 4", "hit Obstacle_stoneEnd", "wait 3");
		Assert.Contains("hidden [UI Root/Store]\nshown [UI Root/GameOver]", C("tap Shop", "key escape"));
		Assert.Contains("shown [UI Root/MainMenu]", C("key escape"));
		Assert.False(Engine.QuitRequested);
	}

	[Fact]
	public void BannerPerScreenUnlessAdsRemovedAndAnalytics()
	{
		string start = Host.Start(1);
		Assert.Contains("ad: applovin banner shown", start);
		string ev = start.Split('\n').First(l => l.EndsWith(" Event"));
		Assert.Contains("flurry: session started\n" + ev, start);
		Assert.Contains("flurry: RateAppButtonClick\nOpenURL market://", C("tap Rate"));
		Assert.Contains("ad: applovin banner hidden", C("tap Characters"));
		Assert.Contains("flurry: Alex is selected", C("tap SelectAlex"));
		Assert.Contains("ad: applovin banner hidden", C("tap Home", "tap Play"));
		Assert.Contains("ad: applovin banner shown", C("tap Pause"));
		Assert.Contains("ad: applovin banner hidden", C("tap Resume"));
		Assert.Contains(ev + " ended\nflurry: session ended", C("tap Pause", "tap Home", "wait 1", "key escape"));
		// With ads removed no banner or interstitial is shown and the menu's back key quits.
		PlayerPrefs.SetInt("AdRemoved", 1);
		string all = C("level test", "tap Shop", "tap Home", "tap Play", "tap Pause", "tap Home", "wait 1", "key escape");
		Assert.DoesNotContain("ad:", all);
		Assert.True(Engine.QuitRequested);
	}
}
