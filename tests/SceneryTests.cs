using System.Linq;
using UnityEngine;
using Xunit;

[Collection("scene")]
public class SceneryTests
{
	static GameObject On(string name) { return Host.Find(name, true); }
	static Renderer R(string name) { return Host.Find(name).GetComponent<Renderer>(); }
	static AnimationState S(string name, string clip) { return Host.Find(name).GetComponent<Animation>()[clip]; }
	static string[] Clips = { "BG", "Jungle_Layer_02_movement", "BG_L1", "Jungle_Layer_01_movement", "God_Rays01", "1fstGodRayAnim", "God_Rays02", "2NdAnim" };
	static float[] Speeds() { return Enumerable.Range(0, 4).Select(i => S(Clips[2 * i], Clips[2 * i + 1]).speed).ToArray(); }
	static float[] Times() { return Enumerable.Range(0, 4).Select(i => S(Clips[2 * i], Clips[2 * i + 1]).time).ToArray(); }

	// God rays 35 s on, 15 s off; the menu's characters idle and blink; the parallax layers and god-ray clips
	// start with the run and stop at game over; the backgrounds swap summer/winter with their particles.
	[Fact]
	public void SceneryFollowsTheRun()
	{
		Host.Start(1);
		Assert.Equal(new float[] { 0, 0, 0, 0 }, Speeds());
		Host.Command("wait 34.9");
		Assert.NotNull(On("God_Rays01"));
		Host.Command("wait 0.2");
		Assert.Null(On("God_Rays01"));
		Assert.Null(On("God_Rays02"));
		Host.Command("wait 15");
		Assert.NotNull(On("God_Rays02"));

		Host.Command("tap Characters");
		Animation alex = Host.Find("AlexModel/Character_one/astroboy").GetComponent<Animation>(), lina = Host.Find("LinaModel/Character_one/Animation").GetComponent<Animation>();
		Assert.Contains(new[] { "IdleBreath", "IdleFootWorkRefine", "idleJog" }, alex.IsPlaying);
		Assert.Contains(new[] { "IdleFootWorkRefine", "PlayerIdleSec" }, lina.IsPlaying);
		Texture open = R("AlexModel/Face").material.mainTexture;
		Host.Command("wait 0.3");
		Assert.NotSame(open, R("AlexModel/Face").material.mainTexture);
		Host.Command("tap Home");

		PlayerPrefs.SetInt("TutorailScene", 1);
		Host.Command("tap Play");
		Host.Command("wait 2");
		Assert.Equal(new[] { 0.12f, 0.3f, 0.2f, 0.05f }, Speeds());
		Assert.All(Times(), t => Assert.True(t > 0));
		Assert.NotEqual(Quaternion.identity, Host.Find("God_Rays01/Ray").transform.rotation);

		// The first background turns to winter as it leaves the view; 25 s later its winter piece turns back.
		Assert.Contains("hidden [BG/bg2]\nshown [BG/bgWinter2]", Host.Command("see BG/bg"));
		Assert.Contains("hidden [BG/bg]\nhidden [BG/lightParticle]\nshown [BG/bgWinter1]\nshown [BG/SnowParticle]", Host.Command("unsee BG/bg"));
		Host.Command("wait 25");
		Host.Command("see BG/bgWinter1");
		Host.Command("unsee BG/bgWinter1");
		Assert.True(R("BG/bg").enabled && R("BG/bg2").enabled && !R("BG/bgWinter1").enabled);
		Assert.NotNull(On("BG/lightParticle"));
		// The near layer's swap is armed 25 s after the level starts.
		Assert.Contains("shown [BG_L1/bgWinter2/Alfa]", Host.Command("see BG_L1/bg/unlit"));
		Assert.Contains("hidden [BG_L1/bg/Alfa]\nhidden [BG_L1/lightParticle]\nshown [BG_L1/bgWinter1/unlit]\nshown [BG_L1/bgWinter1/Alfa]\nshown [BG_L1/SnowParticle]", Host.Command("unsee BG_L1/bg/unlit"));

		// Three hits end the run (the rays are back on, 50 s after the level started): the layers and rays stop.
		Host.Command("wait 15");
		foreach (string m in new[] { "PosFirst", "PosSec", "PosThree" }) Host.Command("see LargeMeargeWithSpaceGo/" + m);
		string obstacle = new[] { "barricade_new/barricade_new", "barricade_small/barricade_small", "Obstacle_stoneEnd" }.First(n => On(n) != null);
		string end = "";
		for (int i = 0; i < 3; i++) end = Host.Command("hit " + obstacle) + Host.Command("wait 4");
		Assert.Contains("shown [UI Root/GameOver]", end);
		Assert.Equal(new float[] { 0, 0, 0, 0 }, Speeds());
		float[] stopped = Times();
		Quaternion ray = On("God_Rays01/Ray").transform.rotation;
		Host.Command("wait 1");
		Assert.Equal(stopped, Times());
		Assert.Equal(ray, Host.Find("God_Rays01/Ray").transform.rotation);
	}

	// EquipItems equips item 1 at start and removes itself; the slots show and hand on their items; a click on
	// EquipRandom equips a random item, whose model appears at the matching attachment point.
	[Fact]
	public void InventoryExampleEquipsAndSwaps()
	{
		string start = Host.Start(1);
		Assert.Contains("Inventory/WeaponSlot/Icon (sprite) sword", start);
		Assert.Contains("buttons: EquipRandom WeaponSlot StorageSlot", start);
		Assert.Null(Host.Find("Hero").GetComponent<EquipItems>());
		Assert.NotNull(On("WeaponPoint/SwordModel(Clone)"));

		Assert.Contains("Inventory/WeaponSlot/Label: \"", Host.Command("tap WeaponSlot"));
		Assert.Null(On("WeaponPoint/SwordModel(Clone)"));
		string dropped = Host.Command("tap StorageSlot");
		Assert.Contains("Inventory/StorageSlot/Icon (sprite):  -> sword", dropped);
		Assert.Contains(" Sword\"", dropped);

		for (int i = 0; i < 30 && new[] { "WeaponPoint/SwordModel(Clone)", "ShieldPoint/ShieldModel(Clone)", "HeadPoint/HelmetModel(Clone)" }.Any(n => On(n) == null); i++)
			Host.Command("tap EquipRandom");
		Assert.Equal(3, Host.Find("Hero").GetComponentsInChildren<Transform>().Count(t => t.name.EndsWith("Model(Clone)")));
		Assert.Equal("sword", Host.Find("WeaponSlot/Icon").GetComponent<UISprite>().spriteName);
	}
}
