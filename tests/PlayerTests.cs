using System.Linq;
using Xunit;
using UnityEngine;

// The run itself, from the start's scene: controls, pickups, enemies, power-ups, game over, enemy motion.
[Collection("scene")]
public class PlayerTests
{
	static string C(params string[] cmds) { return string.Join("\n", cmds.Select(Host.Command)); }
	static GameObject G(string name) { return Host.Find(name); }
	static PlayerScript P { get { return G("PlayerGB").GetComponent<PlayerScript>(); } }
	static Vector3 Pos(string name) { return G(name).transform.position; }
	static string Text(string path) { return G(path).GetComponent<UILabel>().text; }
	static bool On(string name) { return G(name).activeInHierarchy; }
	// A pooled pickup or enemy put in the run, as the terrain's spawner does.
	static void Place(string name) { G(name).SetActiveRecursively(true); C("wait 0.05"); }

	static void Play(bool tutorialDone = true)
	{
		Host.Start(1);
		if (tutorialDone) PlayerPrefs.SetInt("TutorailScene", 1);
		C("tap Play", "wait 1");
	}

	[Fact]
	public void TapJumpsHoldRollsAndTheCameraFollows()
	{
		Play();
		string jump = C("touch right", "wait 0.2");
		Assert.True(Pos("PlayerGB").y > 15);
		// The camera follows the player forward and keeps its height through the jump.
		Assert.Contains(System.FormattableString.Invariant($"-> ({Pos("MyCam").x:F1}, 6.0, -100.0)"), jump);
		// A second tap in the air does nothing without the double-jump power: the player is down by 0.8 s.
		C("touch right", "wait 0.5");
		Assert.Equal(0, Pos("PlayerGB").y);
		Assert.True(System.Math.Abs(Pos("MyCam").x - Pos("PlayerGB").x) < 12 && Pos("MyCam").y == 6);
		Place("PowerUp_DubleJump");
		C("hit PowerUp_DubleJump", "touch right", "wait 0.2", "touch right", "wait 0.5");
		Assert.True(Pos("PlayerGB").y > 5);
		C("wait 1", "hold left", "wait 0.5");
		Assert.True(On("RollTrailRender") && P.myAnim.IsPlaying("Roll"));
		C("release");
		Assert.False(On("RollTrailRender"));
		Assert.True(P.myAnim.IsPlaying("kidRunNew") && On("astroboy/polySurface1"));
		float x = Pos("PlayerGB").x;
		C("wait 1");
		Assert.Equal(40, Pos("PlayerGB").x - x, 1);
	}

	[Fact]
	public void CoinsDoublerJumboAndPowerPickups()
	{
		Host.Start(1);
		PlayerPrefs.SetInt("TutorailScene", 1);
		PlayerPrefs.SetInt("Jumbo", 1);
		C("level test", "tap Play", "wait 2", "see LargeMeargeWithSpaceGo", "hit Coin1");
		Assert.Equal("1", Text("GamePlay/Coins"));
		Place("PowerUp_CoinDubler");
		C("hit PowerUp_CoinDubler", "hit Coin2");
		Assert.Equal("3", Text("GamePlay/Coins"));
		Place("CoinBag");
		// The bag adds the stored jumbo value (30 at store level 1); the HUD shows it with the next coin.
		C("hit CoinBag", "hit Coin3");
		Assert.Equal("35", Text("GamePlay/Coins"));
		string[] powers = { "PowerUp_magnet", "PowerUp_multiplyer", "PowerUp_Shild", "PowerUp_Boost", "PowerUp_DubleJump" };
		string[] icons = { "megnetpower_icon", "coinmultiplier_icon", "shieldmultiplier_icon", "boosts", "DoubleJump_Circle" };
		for (int i = 0; i < powers.Length; i++)
		{
			Play();
			Place(powers[i]);
			C("hit " + powers[i]);
			Assert.Equal(icons[i], G("GamePlay/PowerIcon").GetComponent<UISprite>().spriteName);
		}
	}

	[Fact]
	public void HitsStompsPoweredKillsAndTheThirdHitEndsTheRun()
	{
		Play(false);
		C("wait 5", "see PosSec", "hit barricade_small");
		Assert.Equal(1, P.life);
		Assert.Equal(39, G("Witch").transform.localPosition.x, 1);
		Assert.False(P.AllowControls);
		float x = Pos("PlayerGB").x;
		Assert.Contains("hidden [BarricadeSmallHitFX(Clone)]", C("wait 4"));
		Assert.True(P.AllowControls && !P.hitwithObstacle && Pos("PlayerGB").x - x > 80);
		Place("Hoppu");
		C("hit HoppuTop");
		Assert.Equal("5", Text("GamePlay/Coins"));
		Place("PowerUp_Shild");
		Place("Guppon");
		C("hit PowerUp_Shild", "hit Guppon", "see PosSec");
		int score = int.Parse(Text("GamePlay/Score"));
		C("hit barricade_new/barricade_new");
		Assert.True(int.Parse(Text("GamePlay/Score")) - score >= 100);
		Assert.True(P.life == 1 && G("Guppon/Gupon_slidingWalk").animation.IsPlaying("GuponDeath"));
		C("wait 8");
		Place("Obstacle_stoneEnd");
		C("hit Obstacle_stoneEnd", "wait 4");
		Assert.Equal(31, G("Witch").transform.localPosition.x, 1);
		C("hit Obstacle_stoneEnd", "wait 1.2");
		Assert.True(P.life == 3 && !On("PlayerGB") && On("Witch/HandAlex"));
		Assert.Contains("shown [UI Root/GameOver]", C("wait 1"));
	}

	[Fact]
	public void TwoSlotsBarsGlowExpiryMagnetAndBoost()
	{
		Host.Start(1);
		PlayerPrefs.SetInt("TutorailScene", 1);
		PlayerPrefs.SetInt("MAGNET", 1);
		C("level test", "tap Play", "wait 1", "see LargeMeargeWithSpaceGo");
		foreach (string p in new[] { "PowerUp_multiplyer", "PowerUp_magnet", "PowerUp_Boost" }) Place(p);
		C("hit PowerUp_multiplyer", "hit PowerUp_magnet", "hit PowerUp_Boost");
		// Both slots taken: the boost is refused.
		Assert.True(On("GamePlay/PowerBar") && On("GamePlay/PowerBar2") && !P.ActiveBoost);
		Assert.True(Text("GamePlay/ScoreMultiplier") == "2x" && On("PlayerGB/MagnetInHand"));
		// The magnet in the second slot pulls every coin towards the player.
		float d = Vector3.Distance(Pos("Coin1"), Pos("PlayerGB"));
		C("wait 6.5");
		Assert.True(d > 50 && Vector3.Distance(Pos("Coin1"), Pos("PlayerGB")) < 10);
		// Magnet store level 1 lasts (1 + 2) * 3.5 = 10.5 s; the bar loses 1/10.5 a second and glows from 0.296 down.
		Assert.Equal(1 - 7 / 10.5f, G("GamePlay/PowerBar2").GetComponent<UISlider>().sliderValue, 3);
		Assert.False(On("GamePlay/PowerGlow2"));
		C("wait 1");
		Assert.True(On("GamePlay/PowerGlow2") && Text("GamePlay/ScoreMultiplier") == "1x" && !On("GamePlay/PowerBar"));
		C("wait 3");
		Assert.False(On("PlayerGB/MagnetInHand") || On("GamePlay/PowerBar2"));
		foreach (string p in new[] { "PowerUp_Boost", "PowerUp_Shild" }) Place(p);
		C("hit PowerUp_Boost", "hit PowerUp_Shild");
		float x = Pos("PlayerGB").x;
		C("wait 1");
		Assert.Equal(80, Pos("PlayerGB").x - x, 1);
		Assert.True(G("BoostTrail").renderer.enabled && G("Tornado").renderer.enabled && !On("astroboy/polySurface1"));
		C("wait 6.5");
		x = Pos("PlayerGB").x;
		C("wait 1");
		Assert.Equal(40, Pos("PlayerGB").x - x, 1);
		Assert.False(G("BoostTrail").renderer.enabled || G("Tornado").renderer.enabled || !On("astroboy/polySurface1"));
		Place("PowerUp_DubleJump");
		C("hit PowerUp_DubleJump");
		Assert.True(P.AllowDubleJump);
		C("wait 7.5");
		Assert.False(P.AllowDubleJump);
		// A magnet in the first slot pulls the coins brought into its reach; a hit then counts them.
		C("level test", "tap Play", "wait 1");
		Place("PowerUp_magnet");
		C("hit PowerUp_magnet", "near CoinPattern1", "wait 3");
		Assert.All(Enumerable.Range(1, 5), i => Assert.True(Vector3.Distance(Pos("CoinPattern1/Coin" + i), Pos("PlayerGB")) < 10));
		Assert.Contains("Coins: \"0\" -> \"1\"", C("hit Coin1"));
	}

	// Three hits on a stone: the claw takes the player and the game-over screen follows.
	static string Die() { Place("Obstacle_stoneEnd"); return C("hit Obstacle_stoneEnd", "wait 4", "hit Obstacle_stoneEnd", "wait 4", "hit Obstacle_stoneEnd", "wait 3"); }

	[Fact]
	public void GameOverBanksCoinsRaisesBestAndShowsAnAdEveryThird()
	{
		Play();
		C("see LargeMeargeWithSpaceGo", "hit Coin1", "hit Coin2");
		Assert.DoesNotContain("interstitial shown", Die());
		int best = (int)G("GameManager").GetComponent<ScoreManager>().DistanceCoverd;
		Assert.True(On("UI Root/GameOver") && !On("UI Root/GamePlay"));
		Assert.Equal(best.ToString(), Text("GameOver/Score"));
		Assert.Equal("2", Text("GameOver/Coins"));
		Assert.Equal(5002, PlayerPrefs.GetInt("TotalCoinOnGameOver"));
		Assert.Equal(best, PlayerPrefs.GetInt("HighScore"));
		// Play again starts the next run at once; a shorter run leaves the best score alone.
		Assert.Contains("shown [UI Root/GamePlay]", C("tap PlayAgain"));
		Assert.DoesNotContain("interstitial shown", Die());
		Assert.True(int.Parse(Text("GameOver/Score")) < best && PlayerPrefs.GetInt("HighScore") == best);
		C("tap PlayAgain");
		Assert.Contains("ad: startapp interstitial shown", Die());
		Assert.Contains("shown [UI Root/MainMenu]", C("tap Home"));
		Assert.Equal("5002", Text("MainMenu/TotalCoins"));
		Assert.Equal(best.ToString(), G("HighScoreBoard").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void EnemiesMoveAreHitDieAndGoBackToThePool()
	{
		Play();
		foreach (string e in new[] { "Guppon", "Hoppu", "Cacko", "RopeFlyGO" }) Place(e);
		float[] x = { Pos("Guppon").x, Pos("Hoppu").x, Pos("Cacko").x, Pos("RopeFlyGO").x };
		C("wait 1");
		Assert.Equal("10 10 10 15", string.Join(" ", new[] { Pos("Guppon").x - x[0], Pos("Hoppu").x - x[1], Pos("Cacko").x - x[2], Pos("RopeFlyGO").x - x[3] }.Select(d => d.ToString("0"))));
		Animation walk = G("Guppon/Gupon_slidingWalk").animation;
		C("hit Guppon");
		Assert.True(walk.IsPlaying("GupponHit") && P.life == 1);
		C("wait 0.3");
		Assert.True(walk.IsPlaying("Walk"));
		DeactivateEnemyScript hoppu = G("Hoppu_Hit").GetComponent<DeactivateEnemyScript>();
		Renderer mesh = G("Hoppu_mesh").renderer;
		C("wait 4", "hit HoppuTop", "wait 0.2");
		Assert.Same(hoppu.hupponDeath, mesh.material.mainTexture);
		C("see Hoppu_Hit", "unsee Hoppu_Hit", "see Cacko/DeactivatePoint", "unsee Cacko/DeactivatePoint", "unsee RopeFlyGO");
		Assert.False(On("Hoppu") || On("Cacko") || On("RopeFlyGO"));
		Assert.Same(hoppu.HupponDefaulTexture, mesh.material.mainTexture);
		// Lukas that walked the ground a while fall off a ledge under gravity, not at once.
		foreach (string e in new[] { "LukaBack", "FrontLuka" }) Place(e);
		C("wait 3");
		foreach (string e in new[] { "LukaBack", "FrontLuka" }) G(e).transform.position += new Vector3(0, 5, 0);
		C("wait 0.1");
		Assert.True(Pos("LukaBack").y > 4 && Pos("FrontLuka").y > 4);
	}

	// Oozie keeps control through a barricade hit, so the run clip cuts the get-up short: the hit clip itself
	// must hand the speed back.
	[Fact]
	public void OozieRunsOnAfterABarricade()
	{
		Host.Start(1);
		PlayerPrefs.SetInt("TutorailScene", 1);
		PlayerPrefs.SetInt("PlayerTexture", 3);
		C("level test", "tap Play", "wait 1");
		Place("barricade_new");
		C("hit barricade_new/barricade_new", "wait 2");
		float x = Pos("PlayerGB").x;
		C("wait 1");
		Assert.True(P.life == 1 && On("OozieAnimationPlayer"));
		Assert.Equal(40, Pos("PlayerGB").x - x, 1);
	}
}
