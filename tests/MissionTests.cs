using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Special power-ups, missions, the daily challenge and the tutorial, from the start's scene.
[Collection("scene")]
public class MissionTests
{
	static string C(params string[] cmds) { return string.Join("\n", cmds.Select(Host.Command)); }
	static string Text(string path) { return Host.Find(path).GetComponent<UILabel>().text; }
	static string piece;

	// A player who has finished the tutorial on an earlier run (the prefs it leaves behind).
	static void TutorialDone(int seed)
	{
		Host.Start(seed);
		PlayerPrefs.SetInt("TutorailScene", 1);
		PlayerPrefs.SetInt("EnableSpacilPower", 1);
		piece = "LargeMeargeWithSpaceGo";
	}

	// The run goes on: the coins passed leave the view, the piece ahead comes into view (chaining the next one,
	// which takes a pending power-up or letter), then leaves it again.
	static void Ahead()
	{
		foreach (GameObject g in Engine.SceneObjects.Where(g => g.name.StartsWith("CoinPattern") && g.activeSelf).ToList()) C("unsee " + g.name + "/CoinExit");
		GameObject[] before = GameObject.FindGameObjectsWithTag("plat");
		C("see " + piece, "unsee " + piece + "/TerrainEnd");
		piece = GameObject.FindGameObjectsWithTag("plat").Except(before).Last().name;
	}

	[Fact]
	public void SpecialPowerupsSpendOneAndRefuseWhenTheyCannotJoin()
	{
		TutorialDone(1);
		// Two left from the tutorial, one bought in the store.
		PlayerPrefs.SetInt("SpecialPowerupCount", 3);
		string o = C("tap Play", "wait 1", "tap SpecialTornado");
		Assert.Contains("PowerCount: \"3\" -> \"2\"", o);
		Assert.Contains("PowerIcon (sprite) = shieldmultiplier_icon", o);
		Assert.True(Host.Find("PlayerGB").GetComponent<PlayerScript>().ActivateTornado);
		// Boost cannot join the tornado: the notification shows for one second and nothing is spent.
		o = C("tap SpecialBoost");
		Assert.Contains("Notification/Text = \"Hi! You can't activate it\nwith Tornado and Doublejump.\"", o);
		Assert.Contains("- UI Root/GamePlay/Notification/Text", C("wait 1"));
		o = C("tap SpecialMagnet");
		Assert.Contains("PowerIcon2 (sprite) = megnetpower_icon", o);
		// Both slots full: refused too.
		Assert.Contains("+ UI Root/GamePlay/Notification/Text", C("tap SpecialDoubleJump"));
		Assert.Equal(1, PlayerPrefs.GetInt("SpecialPowerupCount"));
		C("wait 8");
		Assert.Contains("PowerCount: \"1\" -> \"0\"", C("tap SpecialBoost"));
		Assert.Equal("0", Text("SpecialPowerups/PowerCount"));
		Assert.DoesNotContain("PowerIcon2", C("tap SpecialMagnet"));
	}

	[Fact]
	public void MissionGoalsProgressSkipsAndReward()
	{
		TutorialDone(2);
		string o = C("tap Missions");
		Assert.Contains("Missions/Mission1 = \"Kill 20 Enemy\"", o);
		Assert.Contains("Missions/Mission2 = \"Collect 250 Coins\"", o);
		Assert.Contains("Missions/Mission3 = \"Collect 5 Powerups\"", o);
		o = C("key escape", "tap Shop", "tap ExtraTab");
		Assert.Contains("SkipMission1/Label = \"Skip Submission 1 of Mission 1\"", o);
		o = C("tap Skip1");
		Assert.Contains("- UI Root/Store/ExtraGrid/SkipMission1/Label", o);
		Assert.Contains("TotalCoins: \"5000\" -> \"3000\"", o);
		o = C("tap Home", "tap Play", "wait 1", "key escape");
		Assert.Contains("SubMission1/Check (sprite) = button_ckecked", o);
		Assert.Contains("SubMission2/Label = \"Collect 250 Coins. [b1d968]250 Left[-]\"", o);
		Assert.Contains("SubMission3/Label = \"Collect 5 Powerups. [b1d968]5 Left[-]\"", o);
		C("tap Resume");
		// Five power-ups picked up in the run complete the third goal, with its banner.
		o = "";
		for (int n = 0; n < 5;)
		{
			C("wait 2");
			Ahead();
			GameObject p = new[] { "PowerUp_magnet", "PowerUp_CoinDubler", "PowerUp_multiplyer", "PowerUp_Shild", "PowerUp_Boost", "PowerUp_DubleJump" }
				.Select(x => Host.Find(x, true)).FirstOrDefault(x => x != null);
			if (p != null) { o += C("hit " + p.name); n++; }
			Assert.True(Time.time < 120);
		}
		Assert.Contains("SubMission3Banner/Label = \"Collect 5 Powerups\"", o);
		Assert.Equal("Completed", PlayerPrefs.GetString("ThirdSubmission"));
		o = C("key escape");
		Assert.Contains("SubMission3/Check (sprite) = button_ckecked", o);
		// The last goal skipped in the store: the reward comes with the next mission check, at the next start.
		o = C("tap Home", "tap Shop", "tap ExtraTab");
		Assert.Contains("SkipMission2/Label = \"Skip Submission 2 of Mission 1\"", o);
		Assert.DoesNotContain("SkipMission3/Label", o);
		Assert.DoesNotContain("SkipMission1/Label", o);
		o = C("tap Skip2");
		Assert.Contains("- UI Root/Store/ExtraGrid/SkipMission2/Label", o);
		Assert.Contains("TotalCoins: \"3000\" -> \"1000\"", o);
		C("tap Home");
		Assert.Equal(1, PlayerPrefs.GetInt("Mission18"));
		Assert.Equal(2, PlayerPrefs.GetInt("ScoreMultiplyer"));
		o = C("tap Missions");
		Assert.Contains("Missions/MissionNo = \"2\"", o);
		Assert.Contains("Missions/Mission1 = \"Collect 500 Coins\"", o);
		Assert.Contains("Missions/Check3 (sprite) = button_blank", o);
		o = C("key escape", "tap Play");
		Assert.Contains("GamePlay/Coins = \"500\"", o);
		Assert.Contains("MissionBanner/Label = \"Mission 1 is completed\"", o);
		Assert.Contains("MissionBanner/Label: \"Mission 1 is completed\" -> \"Mission 2 is started\"", C("wait 5"));
		o = C("key escape");
		Assert.Contains("Pause/Middle/MissionNo = \"2\"", o);
		Assert.Contains("SubMission1/Label = \"Collect 500 coins. [b1d968]500 Left[-]\"", o);
	}

	[Fact]
	public void DailyWordLettersTokenAndPanel()
	{
		TutorialDone(3);
		string word = PlayerPrefs.GetString("ChalangeString");
		// The player has collected all but the last letter on earlier runs today.
		PlayerPrefs.SetInt("IndexVal", word.Length - 1);
		C("level test");
		string o = C("tap DailyChallenge");
		string day = DateTime.Now.DayOfWeek.ToString();
		Assert.Contains(day + "/Label = \"Today\"", o);
		Assert.Contains(day + "/Token (sprite) = Day_Base", o);
		Assert.Contains("Challenge = \"[ffffff]" + word.Remove(word.Length - 1) + "[-]" + word.Substring(word.Length - 1) + "\"", o);
		string[] coins = { "1500", "100", "250", "500", "750", "1000", "1200" };
		Assert.Contains("DailyChallenge/Reward = \"" + coins[(int)DateTime.Now.DayOfWeek] + " Coins\"", o);
		Assert.Contains("NextChallenge = \"Next Challenge in\nTime : [b1d968]", o);
		// The letter comes once 50 to 70 s of the run have passed, on the next piece that comes into view.
		C("tap Home", "tap Play", "wait 71");
		Assert.Equal(word.Substring(word.Length - 1), Text("DailyChallange/Letter"));
		Ahead();
		Assert.NotEqual(3600, Host.Find("DailyChallange").transform.position.y);
		o = C("hit DailyChallange");
		Assert.Contains("DailyToken/Letters = \"[ffffff]" + word + "[-]\"", o);
		Assert.Equal(1, PlayerPrefs.GetInt(day));
		Assert.Equal(1, PlayerPrefs.GetInt("DailyChallangeCompletValue"));
		Assert.Contains("- UI Root/GamePlay/DailyToken/Letters", C("wait 3.1"));
		o = C("key escape", "tap Home", "tap DailyChallenge");
		Assert.Contains(day + "/Token (sprite) = token_bright", o);
		Assert.Contains("Completed = \"Completed\"", o);
	}

	[Fact]
	public void TutorialStepsHintsSpecialPromptAndCompletion()
	{
		Host.Start(4);
		piece = "LargeMeargeWithSpaceGo";
		C("tap Play", "wait 6");
		// Each marker coming into view places the next scripted obstacle and an empty collider whose hint shows
		// when the player reaches it.
		string[] shown = { "barricade_small", "barricade_new", null, "FrontLuka", "RopeCatchy" };
		string[] hints = { "RightFinger", "LeftFinger", "JumpOverBarricade", "JumpOverLuka", "RopeObstacle" };
		for (int i = 0; i < 5; i++)
		{
			string o = C("see " + piece + "/PosSec");
			if (shown[i] != null) Assert.Contains("shown [" + shown[i] + "]", o);
			Assert.Contains("+ UI Root/GamePlay/" + hints[i] + "/Text", C("hit EmptyCollider(Clone)"));
			Assert.Contains("- UI Root/GamePlay/" + hints[i] + "/Text", C("wait 2.6"));
			Ahead();
		}
		Assert.Contains("+ UI Root/GamePlay/FingerSpecialPowerup/Text", C("see " + piece + "/PosSec"));
		Assert.Equal(0, Time.timeScale);
		string score = Text("GamePlay/Score");
		C("wait 1");
		Assert.Equal(score, Text("GamePlay/Score"));
		string t = C("tap SpecialMagnet");
		Assert.Contains("- UI Root/GamePlay/FingerSpecialPowerup/Text", t);
		Assert.Contains("PowerCount: \"3\" -> \"2\"", t);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("+ UI Root/GamePlay/TutorialComplete/Text", C("wait 5"));
		Assert.Equal(1, PlayerPrefs.GetInt("TutorailScene"));
		t = C("wait 3");
		Assert.Contains("- UI Root/GamePlay/TutorialComplete/Text", t);
		Assert.Contains("flurry: Tutorial Completed", t);
	}
}
