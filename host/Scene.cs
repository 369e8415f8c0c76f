// Console start: stands in for the Unity player's scene loading. Builds the game's two levels in code
// (splash, then "test") with the names, tags, children, components and inspector fields the scripts use.
// Art is blank: empty textures, meshes, sounds, and animation clips with a length and the events the scripts name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds both levels from code instead of from saved scene files. Every object a script looks up
/// by name, tag or child path is created here, and every inspector field is filled by name through
/// Set. Inside each level builder, referenced objects are created before the Set or Add call that
/// stores them, so the wiring near the end of Test can only follow the screens it points at.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Binds each level name to the method that builds that level, so loading "splash" or "test" by
	/// name runs Splash or Test.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterLevel("splash", Splash);
		Engine.RegisterLevel("test", Test);
	}

	// ---- helpers ----
	static GameObject Go(string name, GameObject parent = null, string tag = null, bool active = true, float x = 0, float y = 0, float z = 0)
	{
		// Every scene object goes through this helper, so name, parent, position, tag and active
		// state are always applied in the same order.
		GameObject go = new GameObject(name);
		// The parent is set before the position, so x, y and z are local to the parent. For
		// example, DiePoint at (0, -60, 100) sits relative to the main camera, not the world
		// origin.
		if (parent != null) go.transform.parent = parent.transform;
		// Always assigned, even when all three coordinates are zero, so a child created under a
		// moved parent starts exactly on its parent's origin.
		go.transform.localPosition = new Vector3(x, y, z);
		if (tag != null) go.tag = tag;
		// Deactivation comes last, after the tag and parent are set. Objects created inactive
		// still exist and can be wired into fields; they just start switched off.
		if (!active) go.SetActive(false);
		return go;
	}

	// Adds a component and sets its fields by name: Add<T>(go, "field", value, ...).
	static T Add<T>(GameObject go, params object[] fields) where T : Component
	{
		// The component is added first and filled afterwards, so its field values are in place
		// before the Set call returns to the builder.
		T c = go.AddComponent<T>();
		// An empty fields list leaves every field at the value the component itself gives it.
		Set(c, fields);
		return c;
	}

	/// <summary>
	/// Returns the new child GameObject rather than the component. Callers can chain further
	/// AddComponent calls or pass the child to Set, where Conv turns it back into the component the
	/// field needs.
	/// </summary>
	static GameObject Child<T>(GameObject parent, string name, params object[] fields) where T : Component
	{
		GameObject go = Go(name, parent);
		Add<T>(go, fields);
		return go;
	}

	// Values are converted to the field's type: a GameObject to its component or transform, a component to
	// its GameObject, a sequence to an array.
	static void Set(object o, params object[] nv)
	{
		// Arguments alternate between a field name and its value, so i steps by two. An odd count
		// fails when nv[i + 1] is read past the end.
		for (int i = 0; i < nv.Length; i += 2)
		{
			FieldInfo f = null;
			// DeclaredOnly limits each lookup to one class, and the loop climbs BaseType until it
			// finds a match. This reaches private fields declared in base classes, which a
			// flattened lookup would not return. The first match wins, so a field in the derived
			// class hides one of the same name in a base class.
			for (Type t = o.GetType(); f == null && t != null; t = t.BaseType)
				f = t.GetField((string)nv[i], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			// A misspelt or absent field name throws at once and stops the level build, instead of
			// leaving the inspector field empty. Names must therefore match the script's spelling
			// exactly, e.g. "Multiplyer" or "PuchaseLabel".
			if (f == null) throw new MissingFieldException(o.GetType().Name, (string)nv[i]);
			// The value is converted to the field's declared type before it is stored; the
			// conversion rules live in Conv.
			f.SetValue(o, Conv(nv[i + 1], f.FieldType));
		}
	}

	static object Conv(object v, Type t)
	{
		// Null is passed through unconverted, and so is any value already of the target type, such
		// as a UILabel stored in a UILabel field.
		if (v == null || t.IsInstanceOfType(v)) return v;
		// Any enumerable becomes an array of the field's element type, with each item converted on
		// its own. For example, a field of type UILabel[] given goGlobalRows.Select(r =>
		// r.transform.FindChild("Name")) gets five items. Each Transform is turned into its
		// GameObject and then into that object's UILabel.
		if (t.IsArray && v is IEnumerable e)
		{
			// The sequence is materialised once, so a lazy Select runs exactly one time, and its
			// count sizes the array.
			List<object> items = e.Cast<object>().ToList();
			Array a = Array.CreateInstance(t.GetElementType(), items.Count);
			// Conversion is recursive per element, so a List<GameObject> passed for a component
			// array has each row resolved to its component.
			for (int i = 0; i < items.Count; i++) a.SetValue(Conv(items[i], t.GetElementType()), i);
			return a;
		}
		// A component is first reduced to its GameObject. This lets one component be stored in a
		// field of another component type on the same object, or in a plain GameObject field.
		if (v is Component c) v = c.gameObject;
		// A GameObject goes into a GameObject field unchanged; otherwise it is looked up with
		// GetComponent for the field's type, which also covers Transform fields. If the object
		// lacks that component, the build throws and names the object and the type.
		if (v is GameObject g) return t == typeof(GameObject) ? g : g.GetComponent(t) ?? throw new InvalidOperationException(g.name + " has no " + t.Name);
		// The last resort is a standard conversion for plain values, so an int literal such as
		// 3000 can fill a numeric field of another type. Values that cannot be converted throw.
		return Convert.ChangeType(v, t);
	}

	/// <summary>
	/// Each of these helpers creates a named child and one widget, and sets only that widget's text
	/// or sprite name. The empty-string defaults give a blank label or sprite.
	/// </summary>
	static UILabel Label(GameObject p, string name, string text = "") { return Add<UILabel>(Go(name, p), "text", text); }
	static UISprite Sprite(GameObject p, string name, string sprite = "") { return Add<UISprite>(Go(name, p), "spriteName", sprite); }
	static UISlicedSprite Sliced(GameObject p, string name, string sprite = "") { return Add<UISlicedSprite>(Go(name, p), "spriteName", sprite); }
	/// <summary>
	/// A screen is an inactive child of the UI root with its own UIPanel, unless active is passed.
	/// In each level only the first screen (Splash, MainMenu) is created shown.
	/// </summary>
	static GameObject Screen(GameObject ui, string name, bool active = false) { GameObject s = Go(name, ui, active: active); s.AddComponent<UIPanel>(); return s; }

	// A button the player taps by name: the game's ButtonParamScript, a UIButton, a "Background" sliced sprite and
	// an optional label.
	static GameObject Button(GameObject p, string name, GameObject target, string fn, string text = null, string labelName = "Label", string sprite = null)
	{
		// The button object carries the given name, which is how the scripts and the player
		// address it.
		GameObject b = Go(name, p);
		// With no function name there is no ButtonParamScript, so the button is built but calls
		// nothing when tapped. Privacy, TwitterLike and EquipRandom are created this way.
		if (fn != null) Add<ButtonParamScript>(b, "target", target, "functionName", fn);
		b.AddComponent<UIButton>();
		// The background sprite defaults to the button's own name. For example, Button(menu,
		// "Shop", ...) gets a "Background" sprite named "Shop"; tabs and settings buttons pass an
		// explicit sprite instead.
		Sliced(b, "Background", sprite ?? name);
		// The label child is optional. labelName lets a script find it under its own name, e.g.
		// "Sound_Label" or "Buy_Txt".
		if (text != null) Label(b, labelName, text);
		return b;
	}

	static GameObject Mesh(GameObject p, string name, string tag = null, bool shown = true)
	{
		GameObject go = Go(name, p, tag);
		// An empty Mesh is assigned so scripts that read or swap the filter's mesh never find it
		// unset.
		go.AddComponent<MeshFilter>().mesh = new Mesh();
		// shown only toggles the renderer. The object stays active, so its scripts and children
		// keep running while it is invisible.
		go.AddComponent<MeshRenderer>().enabled = shown;
		return go;
	}

	static GameObject Trigger(GameObject p, string name, string tag = null, float x = 0, float y = 0)
	{
		GameObject go = Go(name, p, tag, true, x, y);
		// All triggers built here are box colliders with isTrigger set, so they report overlaps
		// without pushing anything.
		go.AddComponent<BoxCollider>().isTrigger = true;
		return go;
	}

	/// <summary>
	/// A blank 2x2 texture; every texture field and array in both levels is filled from here.
	/// </summary>
	static Texture Tex() { return new Texture2D(2, 2); }
	/// <summary>
	/// Returns n separate textures, not one texture repeated. For example, Texs(10) gives a
	/// ten-element array for the skin arrays.
	/// </summary>
	static Texture[] Texs(int n) { return Enumerable.Range(0, n).Select(i => Tex()).ToArray(); }

	// A clip: name, length, then (event function, time) pairs.
	static AnimationClip Clip(string name, float length, params object[] events)
	{
		// The name and length come from the arguments. A clip's events must fall within its
		// length, and every event time in this file does, e.g. "Destroy" at 0.3 on a 0.3-second
		// clip.
		AnimationClip c = new AnimationClip { name = name, length = length };
		// Events arrive as (function name, time) pairs, so i steps by two. An odd count fails when
		// the time is read past the end.
		for (int i = 0; i < events.Length; i += 2)
		{
			AnimationEvent ev = new AnimationEvent();
			ev.functionName = (string)events[i];
			// ToSingle accepts either an int or a float literal for the event time.
			ev.time = Convert.ToSingle(events[i + 1]);
			c.AddEvent(ev);
		}
		return c;
	}

	// An Animation with one-second clips; the scripts play them.
	static Animation Anim(GameObject go, params string[] clips)
	{
		Animation a = go.AddComponent<Animation>();
		// With automatic play off, no clip starts on load; the scripts start clips by name. Loop
		// switches this back on for scenery that animates by itself.
		a.playAutomatically = false;
		// Every listed clip is one second long and has no events; clips that need events or other
		// lengths are added afterwards with the four-argument Clip.
		foreach (string n in clips) Clip(a, n, 1f);
		return a;
	}

	/// <summary>
	/// Stores the clip under its own name, which is the name the scripts play it by.
	/// </summary>
	static void Clip(Animation a, string name, float length, params object[] events) { a.AddClip(Clip(name, length, events), name); }

	// The clip an object plays on its own from the start, looping (the scenery scripts only set its speed).
	static void Loop(Animation a, string name) { a.clip = a[name].clip; a.clip.wrapMode = WrapMode.Loop; a.playAutomatically = true; }

	/// <summary>
	/// Returns the object Engine.MakePrefab gives back; callers keep that object as the template
	/// for later copies.
	/// </summary>
	static GameObject Prefab(GameObject go) { return Engine.MakePrefab(go); }

	// A particle effect whose "Particle" child hides it again when its clip ends (ParticleDestruct.Destroy).
	static GameObject Effect(string name, string tag = null)
	{
		// Effects have no parent, so they are scene roots; the tag lets FlashFX and PowerFlashFX
		// instances be found as groups.
		GameObject fx = Go(name, null, tag);
		GameObject p = Child<ParticleDestruct>(fx, "Particle");
		// The "Destroy" event sits at 0.3 s, exactly the end of the 0.3-second "Burst" clip, so
		// the effect hides once the burst has fully played.
		p.AddComponent<Animation>().AddClip(Clip("Burst", 0.3f, "Destroy", 0.3f), "Burst");
		return fx;
	}

	// ---- level 0: splash tip, then the story screen ----
	static void Splash()
	{
		// The splash camera stands 10 units back on z, looking at the UI placed at the origin.
		GameObject cam = Go("Main Camera", null, "MainCamera", z: -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<Camera_script>();
		GameObject ui = Go("UI Root");
		// The splash screen is the only screen created active here; the story screen starts hidden
		// under the same root.
		GameObject splash = Screen(ui, "Splash", true);
		UISprite tip = Sprite(splash, "PowerupTip");
		UILabel first = Label(splash, "FirstPowerupLabel"), second = Label(splash, "SecondPowerupLabel");
		Label(splash, "Loading", "Loading...");
		GameObject story = Screen(ui, "StoryScreen");
		// Creates four sprites, StoryImage1 to StoryImage4, using sprites "story1" to "story4" in
		// order, so img[0] to img[3] match FadeInOut's first to fourth image fields.
		UISprite[] img = Enumerable.Range(1, 4).Select(i => Sprite(story, "StoryImage" + i, "story" + i)).ToArray();
		// Only the first image starts fully transparent (alpha 0); the other three keep their
		// default colour.
		img[0].color = new Color(1, 1, 1, 0);
		Add<FadeInOut>(story, "Image_One", img[0], "Image_Two", img[1], "Image_Three", img[2], "Image_Four", img[3]);
		// The story screen's button takes the player on to the game level ("test").
		Add<DetectCentralObject>(story).enabled = false;
		// The story screen is both parent and target, so the tap is handled by the components on
		// the story screen itself.
		Button(story, "Continue", story, "HomeButton", "Tap to continue");
		// SplashScript is built last, once the tip sprite, both labels and both screens exist,
		// because its fields point at all of them.
		Add<SplashScript>(Go("SplashManager"), "powerup", tip, "FirstPowerupLabel", first, "SecondPowerupLabel", second,
			"SplashObject", splash, "StoryScreenObject", story);
	}

	// ---- level 1: "test", the menus and the run ----
	static void Test()
	{
		// Prefabs: taken out of the scene; Instantiate puts copies in.
		GameObject textmest = Go("TextMest");
		// The floating-text template is a text mesh plus its script; later the player script's
		// "textmest" field receives this same template.
		textmest.AddComponent<TextMesh>();
		textmest.AddComponent<FloatingTextScript>();
		Prefab(textmest);
		// All four effect templates come from Effect, so each has a "Particle" child with the
		// 0.3-second self-hiding clip.
		GameObject coinPFX = Prefab(Effect("CoinPFX"));
		GameObject barricadeFX = Prefab(Effect("BarricadeHitFX")), smallFX = Prefab(Effect("BarricadeSmallHitFX")), stoneFX = Prefab(Effect("StoneHitFX"));
		// The empty collider is a tagged trigger template; each terrain piece's three enemy
		// markers receive it as "emptyCollider".
		GameObject emptyCollider = Prefab(Trigger(null, "EmptyCollider", "EmptyCollider"));
		// These effects are not made into prefabs: twelve FlashFX and four PowerFlashFX stay in
		// the scene, sharing a tag per group.
		for (int i = 1; i <= 12; i++) Effect("FlashFX" + i, "FlashFX");
		for (int i = 1; i <= 4; i++) Effect("PowerFlashFX" + i, "PowerFlashFX");

		// The game manager's scripts come first: the wiring below refers to them.
		GameObject gm = Go("GameManager");
		gm.AddComponent<GameState>();
		// These component references are kept because most of the Set calls below refer to the
		// game manager's scripts through them.
		ClickManagerHUD cm = gm.AddComponent<ClickManagerHUD>();
		ScoreManager sm = gm.AddComponent<ScoreManager>();
		PowerUpManager pu = gm.AddComponent<PowerUpManager>();
		AllArrayHolderScript arrays = gm.AddComponent<AllArrayHolderScript>();
		ObstacleEntryScript obstacles = gm.AddComponent<ObstacleEntryScript>();
		// Daily-mission words are a string array; Conv passes it through unchanged because it is
		// already a string[].
		Add<ManageDailyMissions>(gm, "dailyChalangeText", new[] { "COINS", "RUNNER", "STARS", "MOON", "JUMP", "ROLL", "MAGNET" });
		gm.AddComponent<IgnoreCollisionScript>();
		gm.AddComponent<TestShadetScript>();
		GameObject audioManager = Go("AudioManager");
		audioManager.AddComponent<AudioSource>();
		// Nine blank audio clips fill the audio manager's clip array; the manager's own
		// AudioSource is added beside it first.
		Add<AudiomanagerScript>(audioManager, "MyAudioClip", Enumerable.Range(0, 9).Select(i => new AudioClip()).ToArray());
		GameObject fbInit = Go("fbInitializeGO");
		fbInit.AddComponent<FBDataInitializeScript>();
		fbInit.AddComponent<StoreKitInitializeScript>();
		fbInit.AddComponent<InAppEventListenerScript>();
		fbInit.AddComponent<InAppPurchaseScript>();
		fbInit.AddComponent<appNextListener>();
		fbInit.AddComponent<CSDebug>();
		GameObject fbHigh = Go("fbHighScoreGO");
		GameObject globalHigh = Go("GlobalHighScoreGO");

		// Camera rig: CamFollowScript follows the player; God rays and the die point ride on the camera.
		GameObject myCam = Go("MyCam", null, null, true, 0, 6, -100);
		GameObject mainCam = Go("Main Camera", myCam, "MainCamera");
		mainCam.AddComponent<Camera>();
		mainCam.AddComponent<AudioSource>();
		// The camera carries a one-second "CameraShake" clip for the scripts to play.
		Anim(mainCam, "CameraShake");
		GameObject[] rays = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// The rays are named God_Rays01 and God_Rays02, and each has a hidden-animation child
			// "Ray" with its rotation script.
			rays[i] = Mesh(mainCam, "God_Rays0" + (i + 1));
			// Both clips go on each ray, but ray 1 loops "1fstGodRayAnim" and ray 2 loops
			// "2NdAnim", so the two rays move differently.
			Loop(Anim(rays[i], "1fstGodRayAnim", "2NdAnim"), i == 0 ? "1fstGodRayAnim" : "2NdAnim");
			rays[i].AddComponent<GodRayScript>();
			Child<RayRotationScript>(rays[i], "Ray");
		}
		// DiePoint sits 60 units below and 100 in front of the camera, in the camera's own space.
		Go("DiePoint", mainCam, null, true, 0, -60, 100);

		// Backgrounds: the summer/winter pair swapped as they leave the view, with their particles.
		GameObject bgA = Go("BG", null, null, true, 0, 20, 200);
		// Both background layers carry both movement clips, but each loops a different one: BG
		// loops layer 02 and BG_L1 loops layer 01.
		Loop(Anim(bgA, "Jungle_Layer_01_movement", "Jungle_Layer_02_movement"), "Jungle_Layer_02_movement");
		bgA.AddComponent<BG_anim_Script>();
		// The summer meshes are shown at the start. The winter meshes are created with their
		// renderers off and the snow particles inactive, so only the summer set is visible on
		// load.
		Mesh(bgA, "bg").AddComponent<BgTextureChanger>();
		Add<SerRenderQue>(Mesh(bgA, "bg2"), "SetRenderValue", 3000);
		Mesh(bgA, "bgWinter1", shown: false).AddComponent<BgTextureChangerNew>();
		Mesh(bgA, "bgWinter2", shown: false);
		Go("lightParticle", bgA).AddComponent<ParticleEmitter>();
		Go("SnowParticle", bgA, active: false).AddComponent<ParticleEmitter>();
		GameObject bgB = Go("BG_L1", null, null, true, 0, 10, 150);
		Loop(Anim(bgB, "Jungle_Layer_01_movement", "Jungle_Layer_02_movement"), "Jungle_Layer_01_movement");
		bgB.AddComponent<BG_anim_Script>();
		// BG_L1 gets four parts with the same names as BG's meshes, but here each is a group
		// holding an "unlit" and an "Alfa" mesh.
		foreach (string n in new[] { "bg", "bg2", "bgWinter1", "bgWinter2" })
		{
			GameObject part = Go(n, bgB);
			// The StartsWith("bgW") test hides both meshes in bgWinter1 and bgWinter2 and shows
			// them in bg and bg2.
			GameObject unlit = Mesh(part, "unlit", shown: !n.StartsWith("bgW"));
			Mesh(part, "Alfa", shown: !n.StartsWith("bgW"));
			// Only two of the eight inner meshes get texture changers: the summer one on "bg" and
			// the winter one on "bgWinter1".
			if (n == "bg") unlit.AddComponent<BgTextureChangerL1>();
			if (n == "bgWinter1") unlit.AddComponent<BgTextureChangerNewL1>();
		}
		Go("lightParticle", bgB).AddComponent<ParticleEmitter>();
		Go("SnowParticle", bgB, active: false).AddComponent<ParticleEmitter>();

		// The daily-challenge letter the player runs into; its label shows the next letter.
		GameObject daily = Trigger(null, "DailyChallange", "DailyChallangeText");
		// Placed directly by world position, since it has no parent and Trigger only takes x and
		// y.
		daily.transform.position = new Vector3(0, 3600, 600);
		UILabel dailyLetter = Label(daily, "Letter");

		// ---- player ----
		GameObject player = Go("PlayerGB", null, "MyPlayer");
		// The player has both a CharacterController for movement and a separate trigger box for
		// overlap detection.
		player.AddComponent<CharacterController>();
		player.AddComponent<BoxCollider>().isTrigger = true;
		PlayerScript ps = player.AddComponent<PlayerScript>();
		// The sprite sheets for the player and the tornado start with their renderers off.
		Mesh(player, "AllPlayerSprite", shown: false).AddComponent<PackedSprite>();
		Mesh(player, "Tornado", shown: false).AddComponent<PackedSprite>();
		Go("RollTrailRender", player);
		GameObject jumpPuff = Mesh(player, "JumpPuff", shown: false);
		jumpPuff.AddComponent<PackedSprite>();
		GameObject magnet = Mesh(player, "MagnetInHand");
		GameObject[] magnetNew = { Mesh(player, "MagnetAstroboy"), Mesh(player, "MagnetNewChar") };
		GameObject shadow = Mesh(player, "Shadow");
		Child<ParticleEmitter>(player, "Playerpuff");
		// The tag is set on the child that Child returns, i.e. the BoostTrail GameObject.
		Child<TrailRenderer>(player, "BoostTrail").tag = "BoostTrailRender";
		// The boost trail exists from the start but draws nothing until the scripts switch its
		// renderer on.
		player.transform.FindChild("BoostTrail").GetComponent<TrailRenderer>().enabled = false;
		// CoinCollector and CoinDetector are separate triggers on the player; only the detector
		// has a tag.
		Trigger(player, "CoinCollector").AddComponent<CoinRot>();
		Trigger(player, "CoinDetector", "CoinDetector");
		// The three character models: astroboy (Alex, Lina, Wola skins), Oozie and Boogy. Hits, get-ups and
		// the rope hit are clips whose events call PlayerEventScript.
		string[] meshNames = { "astroboy", "OozieAnimationPlayer", "BoogyAnimationPlayer" };
		// The order here is the order of myPlayermeshes, and meshes[0] (astroboy) is also the
		// click manager's "MyPlayer".
		GameObject[] meshes = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// All three models share the "AnimObject" tag and live under the player, so they move
			// with it.
			GameObject m = meshes[i] = Go(meshNames[i], player, "AnimObject");
			Animation a = Anim(m, "IdleFootWorkRefine", "kidRunNew", "RunMeg", "Roll", "RopeRunAnim", "IdleBreath", "idleJog");
			// These clips are added after Anim's one-second set and have their own lengths, e.g.
			// 0.8 s for both jumps.
			Clip(a, "jump", 0.8f);
			Clip(a, "jumpRol", 0.8f);
			// The roll hit stops the player 0.05 s in and calls KIDGETUP at 0.9 s, shortly before
			// the clip's one-second end.
			Clip(a, "KidNewHitRoll", 1f, "StopPlayer", 0.05f, "KIDGETUP", 0.9f);
			// The barricade hit runs on (layer 1) under KidGetUp1, which the run clip replaces at once where controls stay on.
			Clip(a, "KidHitNewBaricade1", 1f, "StopPlayer", 0.05f, "KIDGETUP2", 0.5f, "ResumeSpeed", 0.95f, "ReduceSpeed", 0.95f);
			// Up again, the player blinks for two seconds (ReduceSpeed) before the next hit counts.
			Clip(a, "KidGetUp", 0.8f, "ResumeSpeed", 0.75f, "ReduceSpeed", 0.75f);
			// KidGetUp1 has no events of its own; the barricade hit's events cover recovery.
			Clip(a, "KidGetUp1", 0.8f);
			Clip(a, "PlayerRopeHit", 0.6f);
			// Each model gets its own PlayerEventScript, so the clip events on that model reach
			// the script on the same object.
			Add<PlayerEventScript>(m, "alextransperenttexture", Tex(), "alexDefaultTexture", Tex(), "dublejumpTexture", Tex(), "alexDefaultTextureArray", Texs(10));
			// The body mesh is tagged PlayerMeshTag and carries the texture changer with ten
			// skins.
			GameObject body = Mesh(m, "polySurface1", "PlayerMeshTag");
			Add<PlayerTextureChanger>(body, "PlayerTextures", Texs(10));
		}

		// ---- UI ----
		GameObject ui = Go("UI Root");

		// main menu
		GameObject menu = Screen(ui, "MainMenu", true);
		// The main menu's back handler is kept for the menu wiring and for the score manager's
		// "menuscript".
		MenuBackHandleScript mb = menu.AddComponent<MenuBackHandleScript>();
		menu.AddComponent<RateThisAppScript>();
		UILabel menuCoins = Label(menu, "TotalCoins");
		// Three life-indicator heads, later stored as Head1 to Head3.
		UISprite[] heads = { Sprite(menu, "Head1", "life-indicator_color"), Sprite(menu, "Head2", "life-indicator_color"), Sprite(menu, "Head3", "life-indicator_color") };
		GameObject board = Go("HighScoreBoard", menu);
		board.AddComponent<TextMesh>();
		// Buttons targeting the game manager call handlers on its components; Characters and
		// AddCoins target the menu itself.
		Button(menu, "Play", gm, "PlayButtonMainMenu");
		Button(menu, "Shop", gm, "ShowScrollView");
		Button(menu, "Settings", gm, "SettingButton");
		Button(menu, "Leaderboard", gm, "HighScoreBtnMainMenu");
		Button(menu, "Missions", gm, "ShowMission");
		Button(menu, "DailyChallenge", gm, "DailyMissionButtonClickOnMainMenu");
		Button(menu, "Characters", menu, "MainMenuMeButtonOnClick");
		Button(menu, "AddCoins", menu, "MainMenuAddCoinClick");
		Button(menu, "Rate", gm, "RateThisApp");
		Button(menu, "MoreApps", gm, "MoreappButton");
		Button(menu, "Share", gm, "ShareButtonClick");
		// The share options sit in their own bar, which the click manager receives as
		// "ShareButtonDown".
		GameObject shareBar = Go("ShareBar", menu);
		Button(shareBar, "ShareCommon", gm, "ShareBtnCommon");
		Button(shareBar, "ShareWhatsapp", gm, "ShareBtnWhatsapp");
		// The rate dialog starts hidden under the main menu; its buttons call the menu's own
		// handlers.
		GameObject rateDialog = Go("RateDialog", menu, active: false);
		Label(rateDialog, "Text", "Enjoying the game? Rate it!");
		Button(rateDialog, "RateNow", menu, "ShowRateLink");
		Button(rateDialog, "RateLater", menu, "RateLaterButton");
		GameObject startApp = Go("StartAppAd", menu);
		GameObject loginHUD = Go("FacebookLogin", menu);
		Button(loginHUD, "Login", gm, "FaceBookLogIN", "Login");
		// Created inactive and kept only to fill the click manager's "_leaderBoardFBHUD" field.
		GameObject friendsPreview = Go("FriendsPreview", menu, active: false);

		// Two small screens, each with a message label and one button into the game manager.
		GameObject gift = Screen(ui, "GiftDailyCoin");
		Label(gift, "Text", "Daily gift: 500 coins");
		Button(gift, "Collect", gm, "GiftDailyCoins");
		GameObject afterCoin = Screen(ui, "AfterAddCoin");
		Label(afterCoin, "Text", "Coins added");
		Button(afterCoin, "Ok", gm, "AfterAddCoinDialogBox");

		// settings
		// SettingHUD sits on the always active UI Root, so its Start applies the saved sound and vibration at load.
		GameObject settings = Screen(ui, "Settings");
		SettingHUD sh = ui.AddComponent<SettingHUD>();
		// Each settings button names its label and sprite explicitly; e.g. "Sound" gets a
		// "Sound_Label" reading "Sound On" and the sprite "sound_on".
		GameObject sound = Button(settings, "Sound", ui, "SoundButton", "Sound On", "Sound_Label", "sound_on");
		GameObject reminder = Button(settings, "Reminder", ui, "ReminderBtn", "Reminder On", "Reminder_Label", "reminder_on");
		GameObject notification = Button(settings, "Notification", ui, "NotificationBtn", "Notification On", "Notification_Label", "notification_on");
		GameObject vibrate = Button(settings, "Vibrate", ui, "VibrateButton", "Vibration Off", "Vibrate_Label", "vibration_Off");
		// The privacy button has no handler and is only wired as SettingHUD's "privacyBtn".
		GameObject privacy = Button(settings, "Privacy", null, null, "Privacy");
		GameObject cancel = Button(settings, "Close", ui, "CancelBtn");
		// SettingHUD is filled after all its buttons exist; the GameObject buttons are stored
		// as-is or resolved by Conv to the field's type.
		Set(sh, "menuHUD", menu, "settingHUD", settings, "soundBtn", sound, "reminderBtn", reminder, "notificationBtn", notification,
			"privacyBtn", privacy, "cancelBtn", cancel, "vibrateBtn", vibrate, "playerscript_ref", ps);

		// store: tabs for upgrades (boost), coin packs (store), free coins (earn) and extras (special power, skips)
		GameObject store = Screen(ui, "Store");
		// Three store scripts share one object, so any button that targets the store reaches
		// whichever of them defines the named function.
		ScrollViewScript sv = store.AddComponent<ScrollViewScript>();
		StoreScript st = store.AddComponent<StoreScript>();
		PurchaseStoreScript purchase = store.AddComponent<PurchaseStoreScript>();
		UILabel storeCoins = Label(store, "TotalCoins");
		UISprite topText = Sprite(store, "TopText", "boost_text");
		// The boost tab starts with its "pressed" sprite and the others "normal", matching the
		// boost grid being the only grid created active.
		GameObject boostTab = Button(store, "BoostTab", store, "performBoostButtonOnClick", null, null, "boost_pressed");
		GameObject storeTab = Button(store, "StoreTab", store, "performStoreButtonOnClick", null, null, "store_normal");
		GameObject earnTab = Button(store, "EarnTab", store, "performEarnCoinButtonOnClick", null, null, "earncoin_normal");
		GameObject extraTab = Button(store, "ExtraTab", store, "performExtraButtonOnClick", null, null, "Extra");
		Button(store, "Home", gm, "HomeButtonClick");
		GameObject boostGrid = Go("BoostGrid", store);
		// The two arrays are parallel: powers names the rows and price keys, while deduct spells
		// the handler names. For example, i = 1 gives row "CoinDoubler", button
		// "UpgradeCoinDoubler" and function "DeductCoinsForCoindoubler".
		string[] powers = { "Boost", "CoinDoubler", "Magnet", "Multiplier", "Shield", "DoubleJump", "Jumbo" };
		string[] deduct = { "Boost", "Coindoubler", "Magnet", "Multiplyer", "Shield", "DubleJump", "Jumbo" };
		// Labels and bars are kept by row name so the store script can be filled by name further
		// down.
		Dictionary<string, UILabel> price = new Dictionary<string, UILabel>();
		Dictionary<string, GameObject> bar = new Dictionary<string, GameObject>();
		for (int i = 0; i < powers.Length; i++)
		{
			GameObject row = Go(powers[i], boostGrid);
			price[powers[i]] = Label(row, "Price", "500");
			bar[powers[i]] = Go("Level", row);
			// Every upgrade bar starts empty.
			bar[powers[i]].AddComponent<UISlider>().sliderValue = 0;
			Button(row, "Upgrade" + powers[i], store, "DeductCoinsFor" + deduct[i], "Upgrade");
		}
		// Coin packs, free coins and extras start hidden; the tab handlers switch between the four
		// grids.
		GameObject storeGrid = Go("StoreGrid", store, active: false);
		Add<InappnewEventListener>(storeGrid, "TotalUserCoins", storeCoins);
		Button(storeGrid, "BuyBagOfCoins", store, "bagOfCoins_BuyButtonOnClick", "Bag of coins");
		Button(storeGrid, "BuyStackOfCoins", store, "stackOfCoins_BuyButtonClick", "Stack of coins");
		Button(storeGrid, "BuyPileOfCoins", store, "pileOfCoins_BuyButtonClick", "Pile of coins");
		// The bucket button calls the "piles" handler, which is spelt differently from the pile
		// button's.
		Button(storeGrid, "BuyBucketOfCoins", store, "pilesOfCoins_BuyButtonClick", "Bucket of coins");
		Button(storeGrid, "BuySpecialPowers", store, "specialPower_BuyButtonClick", "7 special powers");
		Button(storeGrid, "RemoveAds", store, "removeAd_BuyButtonClick", "Remove ads");
		GameObject earnGrid = Go("EarnGrid", store, active: false);
		GameObject likeRow = Go("FacebookLikeRow", earnGrid);
		GameObject fbLike = Button(likeRow, "FacebookLike", store, "FacebookLikeButtonOnClick", "Like", "Buy_Txt", "buy_btn");
		GameObject fbLikeOther = Button(earnGrid, "FacebookLikeOther", store, "FacebookLikeOtherButtonOnClick", "Like", "Buy_Txt", "buy_btn");
		GameObject twitterLike = Button(earnGrid, "TwitterLike", null, null, "Follow", "Buy_Txt", "buy_btn");
		Button(earnGrid, "BugReport", store, "BugReportButtonClick", "Report a bug");
		Button(earnGrid, "Feedback", store, "FeedBackReportButtonClick", "Feedback");
		Add<FaceBookTwitterLikeButtonScript>(earnGrid, "FacebookLikeButton", fbLike, "FacebookOtherLikeButton", fbLikeOther, "TwitterLikeButton", twitterLike);
		// The UIGrid component itself is kept, because the scroll view's "earnGridPanel" expects
		// the grid, not the object.
		UIGrid earnUIGrid = earnGrid.AddComponent<UIGrid>();
		GameObject extraGrid = Go("ExtraGrid", store, active: false);
		extraGrid.AddComponent<UIGrid>();
		GameObject[] skipRows = new GameObject[3];
		UILabel[] skipLabels = new UILabel[3];
		// nth builds the skip handlers: i = 2 gives "SkippedMission_ThreeOnClick" on button
		// "Skip3".
		string[] nth = { "First", "Second", "Three" };
		for (int i = 0; i < 3; i++)
		{
			skipRows[i] = Go("SkipMission" + (i + 1), extraGrid);
			skipLabels[i] = Label(skipRows[i], "Label");
			Button(skipRows[i], "Skip" + (i + 1), store, "SkippedMission_" + nth[i] + "OnClick", "2000");
		}
		GameObject specialRow = Go("SpecialPower", extraGrid);
		UILabel specialForBuy = Label(specialRow, "Count");
		UILabel tagline = Label(specialRow, "Tagline", "Special power-up: 2000 coins");
		Button(specialRow, "BuySpecialPower", store, "SpecialPowerupOnClick", "2000");
		Add<CheckSubMissionButtonScript>(extraGrid, "SkipMissionFirst", skipRows[0], "SkipMissionSecond", skipRows[1], "SkipMissionThird", skipRows[2],
			"FirstSkipMissionLabel", skipLabels[0], "SecondSkipMissionLabel", skipLabels[1], "ThirdSkipMissionLabel", skipLabels[2]);
		// A hidden loading panel under the store, with a slider bar; the scroll view and the
		// store-kit listener both receive it.
		GameObject loadingPanel = Go("Loading", store, active: false);
		Child<UISlider>(loadingPanel, "LoadingBar").AddComponent<ProgressBarScript>();
		// These two labels sit under the extras grid and are later given to the store script.
		UILabel currentMission = Label(extraGrid, "CurrentMission"), missionCoins = Label(extraGrid, "MissionCoins");

		// "not enough coins" panel, shared by the store and the characters screen
		GameObject buyCoins = Screen(ui, "PurchaseCoins");
		Label(buyCoins, "Text", "Not enough coins. Get more?");
		// The panel knows the store screen, so "Get coins" can open it from either the store or
		// the characters screen.
		Add<PurchaseCoinsPanelScript>(buyCoins, "StoreMenu", store);
		Button(buyCoins, "GetCoins", buyCoins, "SelectButtonOnClick", "Get coins");
		Button(buyCoins, "NotNow", buyCoins, "CancelButtonOnClick", "Cancel");

		// leaderboard screen (friends and global boards)
		GameObject lb = Screen(ui, "Leaderboard");
		// The main leaderboard script is kept for wiring further down, after the game-over screen
		// exists.
		LeaderBooardHUDMainScript lbm = lb.AddComponent<LeaderBooardHUDMainScript>();
		lb.AddComponent<LeaderBoardScript>();
		GameObject lbFriendsBtn = Button(lb, "Friends", lb, "FBLeaderBoardButton", null, null, "friends_normal");
		GameObject lbGlobalBtn = Button(lb, "Global", lb, "GBLeaderBoardButton", null, null, "global");
		Button(lb, "Home", gm, "HomeButtonClick");
		GameObject lbFriends = Go("FriendsBoard", lb, active: false);
		// Friend rows on the leaderboard have pictures and ranks but no highlight; global rows
		// have ranks and a hidden highlight but no picture.
		List<GameObject> lbFriendRows = Rows(lbFriends, 10, true, true, false);
		GameObject lbGlobal = Go("GlobalBoard", lb, active: false);
		List<GameObject> lbGlobalRows = Rows(lbGlobal, 5, false, true, true);
		GameObject lbFbLogin = Go("FriendsLogin", lb, active: false);
		// The login image is a button into the game manager; the reconnect image is a plain sprite
		// hidden just below.
		GameObject lbLogInImage = Button(lbFbLogin, "LoginImage", gm, "FaceBookLogIN", null, null, "login"), lbReconnect = Sprite(lbFbLogin, "Reconnect", "try_again").gameObject;
		GameObject lbGbLogin = Go("GlobalLogin", lb, active: false);
		UILabel lbName = Label(lbGbLogin, "NameInput", "Player Name");
		Button(lbGbLogin, "Submit", lb, "OnSubmitButton", "Submit");
		GameObject lbFail = Go("ConnectionFailure", lb, active: false);
		Label(lbFail, "Text", "No connection");
		Button(lbFail, "TryAgain", lb, "TryAgain_GlobalButton", "Try again");
		// Both loading sprites and the reconnect image are created first and hidden afterwards, so
		// they exist for wiring but start invisible.
		GameObject lbLoadFriends = Sprite(lb, "LoadingFriends", "loading").gameObject, lbLoadGlobal = Sprite(lb, "LoadingGlobal", "loading").gameObject;
		lbLoadFriends.SetActive(false);
		lbLoadGlobal.SetActive(false);
		lbReconnect.SetActive(false);
		// Only the friends loading sprite goes to this script; both global sprites are passed to
		// the other leaderboard scripts.
		Add<LeaderBoardHUDScript>(lb, "loadingSprite", lbLoadFriends, "leadeBoardHUD", lb);

		// missions screen
		GameObject missions = Screen(ui, "Missions");
		UILabel missionNo = Label(missions, "MissionNo");
		// Three mission labels and three blank check sprites, one pair per mission, are later
		// given to the power-up manager.
		UILabel[] missionLabels = { Label(missions, "Mission1"), Label(missions, "Mission2"), Label(missions, "Mission3") };
		UISprite[] missionChecks = { Sprite(missions, "Check1", "button_blank"), Sprite(missions, "Check2", "button_blank"), Sprite(missions, "Check3", "button_blank") };
		UILabel reward = Label(missions, "Reward");
		// The back handler receives only the third check sprite; all three go to the power-up
		// manager.
		Add<MissionBackHandleScript>(missions, "MainMenu", menu, "ThirdSubmission", missionChecks[2]);
		Button(missions, "Back", gm, "DeactiveMission");

		// daily challenge screen
		GameObject dailyHUD = Screen(ui, "DailyChallenge");
		DailyChallengeScript dc = dailyHUD.AddComponent<DailyChallengeScript>();
		// Labels are created inline inside the Set call, so each exists only as the field value it
		// fills.
		Set(dc, "DailyChallengeMissionLabel", Label(dailyHUD, "Challenge"), "DailyCoinLabel", Label(dailyHUD, "Reward"),
			"NextChallengeTimeLabel", Label(dailyHUD, "NextChallenge"), "CompletedLabel", Label(dailyHUD, "Completed"), "MainMenu", menu);
		foreach (string day in new[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" })
		{
			GameObject d = Go(day, dailyHUD);
			// Field names are built from the day: "Monday" fills MondayDailyMission with its token
			// sprite and MondayLabel with its label.
			Set(dc, day + "DailyMission", Sprite(d, "Token", "token_dim"), day + "Label", Label(d, "Label", day));
		}
		Button(dailyHUD, "Home", dailyHUD, "HomeButtonClickOnDailyChallengeHUD");

		// characters screen
		GameObject chars = Screen(ui, "Characters");
		DetectCentralObject dco = chars.AddComponent<DetectCentralObject>();
		// The characters screen's coin label and purchase panel are wired first; the click manager
		// is added later, once the shared wiring starts.
		Set(dco, "TotalCoinLabel", Label(chars, "TotalCoins"), "PurchaseCoinsPanel", buyCoins, "MeCharacterHUD", chars);
		string[] heroes = { "Alex", "Lina", "Wola", "Oozie", "Boogy" };
		// sel differs from heroes only in the fifth entry, because the selected-image field is
		// spelt "BoggySelectedImage" while the other Boogy fields use "Boogy".
		string[] sel = { "Alex", "Lina", "Wola", "Oozie", "Boggy" };
		for (int i = 0; i < heroes.Length; i++)
		{
			GameObject row = Go(heroes[i], chars);
			Set(dco, sel[i] + "SelectedImage", Sprite(row, "Check", "check_UnSelected"));
			// Alex's button uses the select sprite and the rest use the buy sprite; the handler is
			// built from the name, e.g. "SelectLinaCharacter".
			GameObject buy = Button(row, "Select" + heroes[i], chars, "Select" + heroes[i] + "Character", null, null, i == 0 ? "Select_button" : "Buy_button");
			// Alex is free, so his row gets no price, buy label, coin icon or buy-button fields.
			if (i == 0) continue;
			// For i = 1 and 2 the price is 30000 and the field is "...PurchaseLabel". For i = 3
			// and 4 it is 50000 and the field is spelt "...PuchaseLabel", e.g.
			// "OoziePuchaseLabel".
			Set(dco, heroes[i] + "CoinLabel", Label(row, "Price", i < 3 ? "30000" : "50000"), heroes[i] + (i < 3 ? "PurchaseLabel" : "PuchaseLabel"), Label(row, "Buy", "Buy"),
				heroes[i] + "CoinImg", Sprite(row, "CoinIcon", "coin"), heroes[i] + "BuyButton", buy);
		}
		Button(chars, "Home", chars, "HomeButton");
		GameObject alexModel = Go("AlexModel", chars);
		// The nested calls build AlexModel/Character_one/astroboy, and the animation sits on the
		// innermost object.
		Anim(Go("astroboy", Go("Character_one", alexModel)), "IdleBreath", "IdleFootWorkRefine", "idleJog");
		alexModel.AddComponent<Character_OneScript>();
		Add<EyeBlinkScript>(Mesh(alexModel, "Face"), "PlayerTextures", Texs(6));
		GameObject linaModel = Go("LinaModel", chars);
		// Lina's preview builds LinaModel/Character_one/Animation with its two idle clips.
		Anim(Go("Animation", Go("Character_one", linaModel)), "IdleFootWorkRefine", "PlayerIdleSec");
		linaModel.AddComponent<Character_SecondScript>();

		// in-run HUD
		GameObject play = Screen(ui, "GamePlay");
		GamePlayBackHanldeScript gp = play.AddComponent<GamePlayBackHanldeScript>();
		UILabel score = Label(play, "Score", "0"), coins = Label(play, "Coins", "0"), multiplier = Label(play, "Multiplier", "1x");
		UILabel scoreMultiplier = Label(play, "ScoreMultiplier", "1x");
		Button(play, "Pause", gm, "GamePauseHUD");
		GameObject competition = Go("Competition", play);
		Add<FriendCompetitionScript>(competition, "friendImage", Child<UITexture>(competition, "FriendPic"), "friendScore", Label(competition, "FriendScore"));
		GameObject[] powerBar = new GameObject[2], powerIcon = new GameObject[2], powerGlow = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// Suffix "" for the first slot and "2" for the second gives PowerBar and PowerBar2,
			// and so on for the icons and glows.
			string n = i == 0 ? "" : "2";
			powerBar[i] = Child<UISlider>(play, "PowerBar" + n);
			powerIcon[i] = Sprite(play, "PowerIcon" + n).gameObject;
			powerGlow[i] = Sprite(play, "PowerGlow" + n).gameObject;
			// All power-slot widgets are hidden at the start; the click manager and power-up
			// manager receive them.
			powerBar[i].SetActive(false);
			powerIcon[i].SetActive(false);
			powerGlow[i].SetActive(false);
		}
		GameObject specials = Go("SpecialPowerups", play);
		UILabel powerCount = Label(specials, "PowerCount");
		Button(specials, "SpecialMagnet", play, "ShowSpecialPowerupMagnet");
		Button(specials, "SpecialTornado", play, "ShowSpecialPowerupTornado");
		Button(specials, "SpecialBoost", play, "ShowSpecialPowerupBoost");
		Button(specials, "SpecialDoubleJump", play, "ShowSpecialPowerupDoubleJump");
		GameObject notice = Go("Notification", play, active: false);
		Label(notice, "Text", "Both power slots are busy");
		// Each hint is a hidden child of the gameplay HUD holding one "Text" label with the given
		// wording.
		Func<string, string, GameObject> hint = (n, text) => { GameObject h = Go(n, play, active: false); Label(h, "Text", text); return h; };
		GameObject leftFinger = hint("LeftFinger", "Hold the left side to roll"), rightFinger = hint("RightFinger", "Tap the right side to jump");
		GameObject overBarricade = hint("JumpOverBarricade", "Jump over the barricade"), overLuka = hint("JumpOverLuka", "Jump on the enemy");
		GameObject catchRope = hint("CatchRope", "Catch the rope"), ropeObstacle = hint("RopeObstacle", "Jump over the rope enemies");
		GameObject fingerSpecial = hint("FingerSpecialPowerup", "Tap a special power"), tutorialDone = hint("TutorialComplete", "Tutorial complete");
		// Every banner is a hidden child at the same height with a "Label" and a "Token" sprite.
		Func<string, GameObject> banner = n => { GameObject b = Go(n, play, active: false, y: 483.5938f); Label(b, "Label"); Sprite(b, "Token"); return b; };
		GameObject missionBanner = banner("MissionBanner");
		GameObject[] subBanners = { banner("SubMission1Banner"), banner("SubMission2Banner"), banner("SubMission3Banner") };
		GameObject dailyToken = Go("DailyToken", play, active: false, y: 483.5938f);
		UILabel dailyTokenLabel = Label(dailyToken, "Letters");
		// The gameplay back handler receives the game manager object as "power_upRef", which Conv
		// resolves to the field's component type.
		Set(gp, "clickHUD", cm, "power_upRef", gm, "PowerCountLabel", powerCount, "playrScriptReff", ps, "NotificationObject", notice);

		// pause
		GameObject pause = Screen(ui, "Pause");
		GamePauseBackHandleScript pb = pause.AddComponent<GamePauseBackHandleScript>();
		// The left and right button groups are placed at fixed offsets inside the pause screen.
		GameObject left = Go("LeftButtons", pause, x: -147.7037f, z: -312.1269f), right = Go("RightButtons", pause, x: 239.5217f, y: 66.48711f, z: -312.1269f);
		GameObject middle = Go("Middle", pause);
		// The middle mission panel stays active but starts at zero scale, so it renders at no size
		// until something scales it up.
		middle.transform.localScale = Vector3.zero;
		Button(left, "Resume", gm, "ResumeBtnGmPause");
		Button(left, "Restart", gm, "RestartBtnGmPause");
		Button(left, "Home", gm, "HomeBtnGmPause");
		// The pause screen's sound button calls into the game manager, while its vibrate button
		// calls the pause screen's own handler.
		GameObject pauseSound = Button(right, "Sound", gm, "CallSoundButton", null, null, "sound_on");
		GameObject pauseVibrate = Button(right, "Vibrate", pause, "PauseVibrateButtonOnClick", null, null, "vibration_pause_off");
		GameObject[] pauseSubs = new GameObject[3];
		UILabel[] pauseMissionLabels = new UILabel[3];
		for (int i = 0; i < 3; i++)
		{
			// Three mission rows, each with a label and a blank check, are created under the
			// scaled-down middle panel.
			pauseSubs[i] = Go("SubMission" + (i + 1), middle);
			pauseMissionLabels[i] = Label(pauseSubs[i], "Label");
			Sprite(pauseSubs[i], "Check", "button_blank");
		}
		// Several labels are created inline as field values, all placed under the middle panel.
		Set(pb, "gamevalue", gp, "SpecialPowerups", specials, "PauseVibrateButton", pauseVibrate, "LeftButtonGameObjectOnPauseMenu", left,
			"RightButtonGameObjectOnPauseMenu", right, "MiddleObjectOnPauseMenu", middle, "playerscript_ref", ps,
			"DailyChallengeMissionLabel", Label(middle, "DailyChallenge"), "NextChallengeTimeLabel", Label(middle, "NextChallenge"),
			"MissionNoLabel", Label(middle, "MissionNo"), "FirstSubMissionGamePauseObject", pauseSubs[0],
			"SecondSubMissionGamePauseObject", pauseSubs[1], "ThirdSubMissionGamePauseObject", pauseSubs[2]);

		// game over
		GameObject over = Screen(ui, "GameOver");
		// The local is named go, separate from the Go helper; it is the game-over script filled
		// below.
		GameOverScript go = over.AddComponent<GameOverScript>();
		UILabel overScore = Label(over, "Score", "0"), overCoins = Label(over, "Coins", "0");
		Button(over, "PlayAgain", gm, "PlayBtnGmOver");
		Button(over, "Home", gm, "HomeBtnGmOver");
		Button(over, "Shop", gm, "ShopBtnGmOver");
		Button(over, "Share", gm, "ShareButtonClick");
		GameObject goFriendsBtn = Button(over, "Friends", over, "FBLeaderBoardButton", null, null, "Friends");
		GameObject goGlobalBtn = Button(over, "Global", over, "GBLeaderBoardButton", null, null, "Global");
		GameObject goFriends = Go("FriendsBoard", over, active: false);
		GameOverFBDataScript goFb = goFriends.AddComponent<GameOverFBDataScript>();
		// Game-over friend rows have pictures but no rank; the leaderboard's friend rows have
		// both.
		List<GameObject> goFriendRows = Rows(goFriends, 10, true, false, false);
		GameObject goGlobal = Go("GlobalBoard", over, active: false);
		List<GameObject> goGlobalRows = Rows(goGlobal, 5, false, true, true);
		GameObject goFbLogin = Go("FriendsLogin", over, active: false);
		GameObject goLogInImage = Button(goFbLogin, "LoginImage", gm, "FacebookLogInGameOver", null, null, "login"), goTryAgainImage = Sprite(goFbLogin, "TryAgainImage", "try_again").gameObject;
		GameObject goGbLogin = Go("GlobalLogin", over, active: false);
		UILabel goName = Label(goGbLogin, "NameInput", "Player Name");
		Button(goGbLogin, "Submit", over, "OnSubmitButton", "Submit");
		GameObject goFail = Go("ConnectionFailure", over, active: false);
		Label(goFail, "Text", "No connection");
		Button(goFail, "TryAgain", over, "TryAgain_GlobalButton", "Try again");
		GameObject goLoadFriends = Sprite(over, "LoadingFriends", "loading").gameObject, goLoadGlobal = Sprite(over, "LoadingGlobal", "loading").gameObject;
		// Three loading sprites on the game-over screen, all hidden just below with the try-again
		// image.
		GameObject goLoading = Sprite(over, "Loading", "loading").gameObject;
		goLoadFriends.SetActive(false);
		goLoadGlobal.SetActive(false);
		goLoading.SetActive(false);
		goTryAgainImage.SetActive(false);
		// The global high-score script is added to GlobalHighScoreGO inside this call. The two Set
		// calls that follow fetch it with GetComponent, so they must come after this line.
		Set(go, "globalHighScoreDataScript", globalHigh.AddComponent<GlobalHighScoreDataScript>(), "gameOverFBDataScript", goFb,
			"tryAgainImage", goTryAgainImage, "logInImage", goLogInImage, "fbLeaderBrd_btn", goFriendsBtn, "gbLeaderBrd_btn", goGlobalBtn,
			"fbLeaderBrd_HUD", goFriends, "gbLeaderBrd_HUD", goGlobal, "fbLogIn_HUD", goFbLogin, "gbLogIn_HUD", goGbLogin,
			"loadingSpriteGO", goLoadFriends, "loadingSpriteLB", lbLoadFriends, "loadingSpriteGBGO", goLoadGlobal, "connectionFailure_HUD", goFail,
			"scoreHandler", gm, "loadingSprite", goLoading, "yourname", goName);
		// The store-kit listener sits on the game-over screen but receives the loading panel and
		// coin dialog from the store.
		Add<InAppStoreKitListener>(over, "TotalScore", overScore, "AfterGetCoinHUD", afterCoin, "loadingPanel", loadingPanel, "clickManagerHUD", cm);

		// The initialiser gets the same global high-score component that the game-over script
		// received above.
		Set(fbInit.GetComponent<FBDataInitializeScript>(), "globalHighScoreDataScript", globalHigh.GetComponent<GlobalHighScoreDataScript>());
		// Every FindChild here names a child that Rows created for these rows. Global rows were
		// built with rank and highlight, so Rank and Highlight resolve to labels and sprites
		// instead of nulls.
		Set(globalHigh.GetComponent<GlobalHighScoreDataScript>(),
			"nameLabels", goGlobalRows.Select(r => r.transform.FindChild("Name")), "rankLabels", goGlobalRows.Select(r => r.transform.FindChild("Rank")),
			"scoreLabels", goGlobalRows.Select(r => r.transform.FindChild("Score")),
			"nameLabels1", lbGlobalRows.Select(r => r.transform.FindChild("Name")), "rankLabels1", lbGlobalRows.Select(r => r.transform.FindChild("Rank")),
			"scoreLabels1", lbGlobalRows.Select(r => r.transform.FindChild("Score")),
			"yellow_spriteGameOver", goGlobalRows.Select(r => r.transform.FindChild("Highlight")), "yellow_spriteGameOver1", lbGlobalRows.Select(r => r.transform.FindChild("Highlight")),
			"loadingSpriteGBLB", lbLoadGlobal, "loadingSpriteGBGO", goLoadGlobal, "internetunavailableGO_HUD", goFail, "internetunavailableLB_HUD", lbFail,
			"gbLeaderBrd_HUDLB", lbGlobal, "gbLeaderBrd_HUDGO", goGlobal);
		// Only the leaderboard's friend rows were built with a Rank child, so only lbFriendRows is
		// queried for ranks. Both friend-row sets have a Pic.
		Add<HighScoreDataScript>(fbHigh, "borderSprite", goFriendRows, "borderSpriteMain", lbFriendRows,
			"leaderboardRankLabel", lbFriendRows.Select(r => r.transform.FindChild("Rank")),
			"nameLabels", goFriendRows.Select(r => r.transform.FindChild("Name")), "scoreLabels", goFriendRows.Select(r => r.transform.FindChild("Score")),
			"friendImage", goFriendRows.Select(r => r.transform.FindChild("Pic")),
			"nameLabels1", lbFriendRows.Select(r => r.transform.FindChild("Name")), "scoreLabels1", lbFriendRows.Select(r => r.transform.FindChild("Score")),
			"friendImage1", lbFriendRows.Select(r => r.transform.FindChild("Pic")),
			"gameOverHUDFB", goFb, "loadingSpriteGO", goLoadFriends, "loadingSpriteLB", lbLoadFriends);
		// Passing globalHigh and gm as GameObjects lets Conv pick the component each field's type
		// needs.
		Set(lbm, "loadingSpriteGBGO", goLoadGlobal, "loadingSpriteGBLB", lbLoadGlobal, "loadingSpriteGO", goLoadFriends, "loadingSpriteLB", lbLoadFriends,
			"facebookIcon", Sprite(lb, "FacebookIcon", "facebook"), "challengeText", Label(lb, "ChallengeText", "Challenge your friends"),
			"logInImage", lbLogInImage, "tryToReconnectImage", lbReconnect, "LeaderBoardHUD", lb, "MenuScreenHUD", menu,
			"globalHighScoreDataScript", globalHigh, "connectionFailureLB_HUD", lbFail, "scoreHandler", gm, "yourname", lbName,
			"fbLeaderBrd_btn", lbFriendsBtn, "gbLeaderBrd_btn", lbGlobalBtn, "fbLeaderBrd_HUD", lbFriends, "gbLeaderBrd_HUD", lbGlobal,
			"fbLogIn_HUD", lbFbLogin, "gbLogIn_HUD", lbGbLogin, "MainMenu", menu);

		// ---- wiring of the shared managers ----
		Set(sv, "boostGridPanel", boostGrid, "storeGridPanel", storeGrid, "earncoinGridPanel", earnGrid, "boostButton", boostTab,
			"earncoinButton", earnTab, "storeButton", storeTab, "_mainMenuHUD", menu, "_scrollViewHUD", store, "extraGridPanel", extraGrid,
			"extraButton", extraTab, "PurchaseCoinPanel", buyCoins, "LoadingPanel", loadingPanel, "TotalCoinLabel", storeCoins, "topText", topText,
			"facebookLikeGrid", likeRow, "earnGridPanel", earnUIGrid, "GameOverHUD", over, "clickManagerHUD", cm,
			"FacebookLikeButton", fbLike, "FacebookOtherLikeButton", fbLikeOther);
		// The store script is filled from the price and bar dictionaries by row name. For example,
		// bar["Jumbo"] becomes "_progressbarJumbotest".
		Set(st, "BoostScoreLabel", price["Boost"], "CoinDoublerScoreLabel", price["CoinDoubler"], "MagnetScoreLabel", price["Magnet"],
			"MultiplyerScoreLabel", price["Multiplier"], "ShieldScoreLabel", price["Shield"], "DoubleJumpLabel", price["DoubleJump"], "JumboLabel", price["Jumbo"],
			"TotalUserCoins", storeCoins, "purchaseValue", purchase, "scoreScript", gm,
			"_progressbarMagnet", bar["Magnet"], "_progressbarBoost", bar["Boost"], "_progressbarCoindoubler", bar["CoinDoubler"],
			"_progressbarMultiplyer", bar["Multiplier"], "_progressbarShield", bar["Shield"], "_progressbarJumbotest", bar["Jumbo"],
			"_progressbarDoubleJump", bar["DoubleJump"], "powerUpManagerScriptReff", gm, "CurrentMissionLabel", currentMission,
			"ShowMissionCoins", missionCoins, "taglinetxt_for_specialpowerup", tagline, "SpecialPowerupForBuy", specialForBuy,
			"PurchaseCoinsPanel", buyCoins, "FirstSkipMission", skipRows[0], "SecondSkipMission", skipRows[1], "ThirdSkipMission", skipRows[2],
			"SpecialPowerPanel", extraGrid, "clickManagerHUD", cm);
		Set(mb, "RateDialogBox", rateDialog, "MainManu", menu, "StoreMenu", store, "MeCharacterHUD", chars, "HighScoreBordLabel", board,
			"GiftDailyCoinHUD", gift, "Head1", heads[0], "Head2", heads[1], "Head3", heads[2], "totalCoins", menuCoins, "clickManagerHUD", cm,
			"startAppGO", startApp);
		// The characters screen gets the click manager here, after its first Set.
		Set(dco, "clickManagerHUD", cm);
		// The click manager is filled last of the UI scripts, since it refers to nearly every
		// screen. Grid and BgGrid are created inline under the main menu.
		Set(cm, "ShareButtonDown", shareBar, "grid", Go("Grid", menu), "bgGrid", Go("BgGrid", menu), "showMission", missions,
			"_mainMenuHUD", menu, "_settingMenuHUD", settings, "_scrollViewHUD", store, "_leaderBoardHUD", lb, "GiftDailyCoinHUD", gift,
			"DailyMissionTokenHUD", dailyToken, "AfterAddCoinHUD", afterCoin, "_loginHUD", loginHUD, "_leaderBoardFBHUD", friendsPreview,
			"loadingSprite", goLoading, "loadingSpritegbGO", goLoadGlobal, "DailyTokenLabel", dailyTokenLabel, "_facebookLeaderBoardHUD", goFriends,
			"_centerHUD", lb, "DailyMissionHUD", dailyHUD, "_gamePlayHUD", play, "_soundButton", pauseSound, "PauseVibrateButton", pauseVibrate,
			"_gamePauseHUD", pause, "_progressbar", powerBar[0], "_multiplyerIcon", powerIcon[0], "_secondProgressbar", powerBar[1],
			"_secondMultiplyerIcon", powerIcon[1], "_glowMultiplyerIcon", powerGlow[0], "_glowSecondMultiplyerIcon", powerGlow[1],
			"_gameOverHUD", over, "MyPlayer", meshes[0], "gameStateScript", gm, "TotalScoreGamPlay", score, "TotalScoreGameOver", overScore,
			"TotalStarGamPlay", coins, "TotalStarGameOver", overCoins, "MultiplyerLabel", multiplier, "totalCoins", menuCoins, "idleTexture", Tex());

		// ---- the run: enemies and obstacles, power-ups, coin patterns, terrain ----
		GameObject[] pool = EnemyPool(barricadeFX, smallFX, stoneFX);
		// Names and tags are parallel; e.g. the shield power-up is named "PowerUp_Shild" and
		// tagged "invinci".
		string[] powerNames = { "PowerUp_magnet", "PowerUp_CoinDubler", "PowerUp_multiplyer", "PowerUp_Shild", "PowerUp_Boost", "PowerUp_DubleJump", "CoinBag" };
		string[] powerTags = { "magnet", "CoinDubler", "DisDubler", "invinci", "BoostPowerUp", "dublejumpPowerTag", "jumboCoin" };
		GameObject[] powerUps = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			// Power-up templates are inactive scene roots with a trigger, a one-second "Powerup"
			// clip and a mesh.
			GameObject p = powerUps[i] = Go(powerNames[i], null, powerTags[i], false);
			p.AddComponent<BoxCollider>().isTrigger = true;
			Anim(p, "Powerup");
			p.AddComponent<FXPowerAnim>();
			Mesh(p, "Mesh");
			// Only index 6, the coin bag, gets the rotation script.
			if (i == 6) p.AddComponent<JamboCoinRotationWScript>();
		}
		GameObject[] patterns = new GameObject[12];
		for (int i = 0; i < patterns.Length; i++)
		{
			GameObject p = patterns[i] = Go("CoinPattern" + (i + 1), null, null, false);
			for (int c = 1; c <= 5; c++)
			{
				GameObject coin = Mesh(p, "Coin" + c, "Coins");
				// Five coins at x = -6c: c = 1 to 5 gives -6, -12, -18, -24 and -30, all at height
				// 8.
				coin.transform.localPosition = new Vector3(-6 * c, 8, 0);
				coin.AddComponent<BoxCollider>().isTrigger = true;
				coin.AddComponent<CoinMovementScript>();
				coin.AddComponent<CoinPatternScrpt>();
			}
			Go("CoinEntry", p, x: 0).AddComponent<CoinEntry>();
			// The pattern's entry is at x 0 and its exit at -36, six units past the last coin.
			Go("CoinExit", p, x: -36).AddComponent<CoinExit>();
		}
		string[] terrainNames = { "RopePlatform", "BridgePlatForm", "LargeMeargeGoNew", "LargeMeargeGoFive", "LargeMeargeGoFour",
			"SlopeWithLargeNewInverseGo", "SlopeWithLargeNewGo", "SlopeWithLargeNewInverseGoThree", "SlopeWithLargeNewGoThree",
			"SmallPlatPatrn", "SmallPlat1", "SmallPlat2", "SmallPlat3", "SmallPlat4" };
		// The first piece is created active and the rest inactive; all share the daily letter, the
		// coin patterns and the empty-collider template.
		GameObject start = Terrain("LargeMeargeWithSpaceGo", true, daily, patterns, emptyCollider);
		GameObject[] terrain = terrainNames.Select(n => Terrain(n, false, daily, patterns, emptyCollider)).ToArray();
		// Only the starting piece holds the coin-pattern array through CoinHolderScript.
		Add<CoinHolderScript>(start, "coinPattern", patterns);
		// Index 13 is "SmallPlat4", the last name in terrainNames; only its end marker gets
		// DeactivateSmallPlat.
		GameObject lastSmall = terrain[13].transform.FindChild("TerrainEnd").gameObject;
		lastSmall.AddComponent<DeactivateSmallPlat>();

		// the claw that closes in on each hit; CalwGrab's event hands the player over to the claw
		GameObject witch = Go("Witch", myCam, x: 60, y: -6, z: 100);
		GameObject claw = Go("Claw_anim_v3", witch);
		Animation clawAnim = Anim(claw, "CalwChaseSec", "CalwChaseFirst");
		// CalwGrab lasts 1.5 s and fires PlayPlayerDeathAnim at 1 s, which the relay passes up to
		// the witch.
		Clip(clawAnim, "CalwGrab", 1.5f, "PlayPlayerDeathAnim", 1f);
		claw.AddComponent<ClawEventRelay>();
		GameObject[] hands = { Mesh(witch, "HandAlex"), Mesh(witch, "HandOozie"), Mesh(witch, "HandBoogy") };
		// All three hands start hidden and are given to WitchScript in the same order as the
		// player's three models.
		foreach (GameObject h in hands) h.SetActive(false);
		Add<WitchScript>(witch, "playerWitchHandClone", hands);

		// ---- the game manager's scripts ----
		Set(sm, "clickmanager", cm, "menuscript", mb);
		// The power-up manager receives the mission labels and checks from both the missions
		// screen and the pause screen.
		Set(pu, "clickmanager", cm, "CoinTexture", Texs(3), "scoreMultiplierLabel", scoreMultiplier, "RewardCoinsLabel", reward,
			"FirstGlowProgressbarIcon", powerGlow[0], "SecondGlowProgressbarIcon", powerGlow[1],
			"FirstMissionGamePauseLabel", pauseMissionLabels[0], "SecondMissionGamePauseLabel", pauseMissionLabels[1], "ThirdMissionGamePauseLabel", pauseMissionLabels[2],
			"ShowMissionHUD", missionBanner, "ShowSubMissionFirst", subBanners[0], "ShowSubMissionSecond", subBanners[1], "ShowSubMissionThird", subBanners[2],
			"FirstMissionLabel", missionLabels[0], "SecondMissionLabel", missionLabels[1], "ThirdMissionLabel", missionLabels[2], "MissionNoLabel", missionNo,
			"storeInformation", st, "FirstSubmission", missionChecks[0], "SecondSubmission", missionChecks[1], "ThirdSubmission", missionChecks[2],
			"dublehumpsArray", Texs(5), "BoostTextureArray", Texs(5));
		// Take(5) gives only pool entries 0 to 4 to the obstacle list, while the entry script
		// below gets the whole pool. The spawn point Transform is resolved to the field's type by
		// Conv.
		Set(arrays, "AllObstacle", pool.Take(5), "Patrns", patterns, "PowerUp", powerUps, "TerrainPat", terrain,
			"spawnPoint", start.transform.FindChild("SpawnPoint"));
		Set(obstacles, "enemyPool", pool, "CompleteTutorial", tutorialDone, "FingureSpecialPowerup", fingerSpecial, "clickManagerHUD", cm);
		// The camera follow script is added last of the run setup, once the player, both
		// backgrounds and both God rays exist.
		Add<CamFollowScript>(myCam, "target", player, "BgfirstReff", bgA, "BgfirstReff2", bgB, "GodrayScriptReff", rays[0], "GodrayScriptReff2", rays[1]);
		// The player script receives its hint panels, effects, template and all three models only
		// after all of them exist.
		Set(ps, "jumpPuff", jumpPuff, "magnetInHand", magnet, "magnetINHandNewChar", magnetNew, "clickManagerHud", cm,
			"PlayerTextureArray", Texs(5), "textmest", textmest, "Shadow", shadow, "LeftFingerObj", leftFinger, "RightFingerObj", rightFinger,
			"JumpOverBericadeText", overBarricade, "JumpOverLukaText", overLuka, "CatchRopePanel", catchRope, "RopeObstaclePanel", ropeObstacle,
			"DeailyChallangeLable", dailyLetter, "hitTextureArray", Texs(5), "coinPFX", coinPFX, "myPlayermeshes", meshes);

		// ---- extras the scripts carry: power spawn points, a numbered grid, the inventory example ----
		GameObject spawns = Go("PowerSpawnPoints");
		// Three spawn points, created inline, fill the power spawn array.
		Add<GetSapwonPointForPower>(spawns, "powerSpawnPointArray", new[] { Go("Point1", spawns), Go("Point2", spawns), Go("Point3", spawns) });
		// The numbered grid starts inactive, and each cell has a "Number" label and a button
		// child.
		GameObject grid = Go("LevelGrid", null, null, false);
		for (int i = 1; i <= 3; i++) { GameObject cell = Go("Level" + i, grid); Label(cell, "Number"); Child<UIButton>(cell, "Button"); }
		grid.AddComponent<MyOwnScript>();
		// The inventory example is built last in its own helper.
		Inventory();
	}

	// Leaderboard rows: Name, Score, optional Pic (friend picture), Rank and Highlight (own row, hidden).
	static List<GameObject> Rows(GameObject board, int n, bool pic, bool rank, bool highlight)
	{
		// Rows are named Row1 to Rown and returned in order, so row i matches index i - 1 in the
		// label arrays built from them.
		List<GameObject> rows = new List<GameObject>();
		for (int i = 1; i <= n; i++)
		{
			GameObject r = Go("Row" + i, board);
			Label(r, "Name");
			Label(r, "Score");
			// Rank labels are pre-filled with their position, e.g. "1" to "5" on the global
			// boards.
			if (rank) Label(r, "Rank", i.ToString());
			if (pic) Child<UITexture>(r, "Pic");
			// The highlight is created and then hidden, so the own-row marker exists but is not
			// shown at the start.
			if (highlight) Sprite(r, "Highlight", "yellow").gameObject.SetActive(false);
			rows.Add(r);
		}
		return rows;
	}

	// A pooled terrain piece (a scene root): where the next piece goes, enemy markers, coin points, the boost
	// jump trigger and the end marker that returns it to the pool.
	static GameObject Terrain(string name, bool active, GameObject daily, GameObject[] patterns, GameObject emptyCollider)
	{
		// Every piece is a scene root tagged "plat"; active decides whether it starts in the run
		// or waits inactive.
		GameObject t = Go(name, null, "plat", active);
		Mesh(t, "Ground");
		// The next piece's spawn point and this piece's end marker both sit at x -300.
		Go("SpawnPoint", t, x: -300);
		Go("DailyChallangePosition", t, x: -150, y: 20);
		Trigger(t, "BoostTrigerGo", "BoostJumpTrigger", -280);
		// Three coin points 80 apart at x -60, -140 and -220, all at height 10; they fill both the
		// pattern selector and the terrain script.
		GameObject[] coinPoints = { Go("CoinPos1", t, x: -60, y: 10), Go("CoinPos2", t, x: -140, y: 10), Go("CoinPos3", t, x: -220, y: 10) };
		Go("CoinSpawn1", t, x: -40, y: 10);
		string[] marks = { "PosFirst", "PosSec", "PosThree" };
		for (int i = 0; i < 3; i++)
			Go(marks[i] + "Terrain", Child<GenerateEnemyScript>(t, marks[i], "emptyCollider", emptyCollider), x: -80 * (i + 1));
		Child<SelectCoinPattern>(t, "CoinPatterns", "coinsSpawnPointArray", coinPoints);
		Go("TerrainEnd", t, x: -300).AddComponent<DestroyTerrainScript>();
		Add<CreateTerrainScript>(t, "coinSpawnPoint", coinPoints, "DailyChallangeGO", daily);
		// Only the rope platform gets the rope colliders, coin line and grab trigger.
		if (name == "RopePlatform")
		{
			Go("CointLinePat", t, x: -100, y: 30);
			Child<RopeCoinScript>(t, "RopeCoins", "coinPattern", patterns);
			GameObject ropeCol = Trigger(t, "RopePlatCollider");
			// The rope collider is placed after creation, at x -150 and 18 units down.
			ropeCol.transform.localPosition = new Vector3(-150, -18, 0);
			// RopeStart is a trigger at x -20 whose child enabler receives the rope collider.
			Child<EnableRopeCol>(Trigger(t, "RopeStart", null, -20), "RopeColEnabler", "RopeplatCol", ropeCol);
			Trigger(t, "RopeEnd", null, -290).AddComponent<DisableRopeAnim>();
			Trigger(t, "RopeGrab", "RopeGrab", -30).AddComponent<RopeGrabAudoDestuct>();
			Go("RopeHint", t).AddComponent<RopeCatcyAutoDestruct>();
		}
		return t;
	}

	// ObstacleEntryScript.enemyPool: 0-1 stone and fire, 2 TenTan, 3 large and 4 small barricade, 5 stone,
	// 6 small barricade (first tutorial obstacle), 7-13 animals and Luka kinds, 14-19 more barricades and
	// enemies, 20-27 rope enemies, 28 the rope flyer.
	static GameObject[] EnemyPool(GameObject barricadeFX, GameObject smallFX, GameObject stoneFX)
	{
		// The lambda's string argument is never used; each entry is just a builder, and its index
		// here is its pool index.
		Func<string, GameObject>[] kinds =
		{
			n => Stone(stoneFX), n => Fire(), n => TenTan(), n => Barricade("barricade_new", barricadeFX), n => Barricade("barricade_small", smallFX),
			n => Stone(stoneFX), n => Barricade("barricade_small", smallFX), n => Hoppu(), n => Guppon(), n => LukaBack(), n => FlyLuka(),
			n => FrontLuka(), n => Cacko(), n => Treeky(), n => Barricade("barricade_new", barricadeFX), n => Barricade("barricade_small", smallFX),
			n => FrontLuka(), n => Cacko(), n => TenTan(), n => Fire(),
			n => Rope("RopeCatchy", "Enemy_Catchy", "Catchy_Death"), n => Rope("RopeFlappy", "Enemy_Flappy", "Flapy_Death"),
			n => Rope("RopeCatchy", "Enemy_Catchy", "Catchy_Death"), n => Rope("RopeFlappy", "Enemy_Flappy", "Flapy_Death"),
			n => Rope("RopeCatchy", "Enemy_Catchy", "Catchy_Death"), n => Rope("RopeFlappy", "Enemy_Flappy", "Flapy_Death"),
			n => Rope("RopeCatchy", "Enemy_Catchy", "Catchy_Death"), n => Rope("RopeFlappy", "Enemy_Flappy", "Flapy_Death"), n => RopeFly()
		};
		// Each entry builds a fresh object, so repeated kinds such as pool 3 and 14 (large
		// barricades) are separate instances.
		GameObject[] pool = kinds.Select(k => k(null)).ToArray();
		// Every pool object starts inactive, hidden until it is spawned.
		foreach (GameObject e in pool) e.SetActive(false);
		return pool;
	}

	static GameObject Stone(GameObject fx)
	{
		// Stones are tagged "obstacle" and get a one-second "hit" clip plus a hit texture and
		// effect.
		GameObject s = Go("Obstacle_stoneEnd", null, "obstacle");
		s.AddComponent<BoxCollider>().isTrigger = true;
		Mesh(s, "stone_mesh");
		Anim(s, "hit");
		Add<ObstacleStoneScript>(s, "stoneHitTexture", Tex(), "stoneHitParticleEffect", fx);
		Add<DeactivateEnemyScript>(s, "stoneOriginalTexture", Tex());
		return s;
	}

	static GameObject Fire()
	{
		GameObject f = Go("FireAnimGO");
		// The fire's trigger child carries the tag, the renderer and the deactivation script,
		// while FireEnd sits 20 units to one side.
		GameObject anim = Trigger(f, "FireAnim", "FireAnimObst");
		anim.AddComponent<MeshRenderer>();
		anim.AddComponent<DeactivateEnemyScript>();
		Go("FireEnd", f, x: -20).AddComponent<DeativateGO>();
		return f;
	}

	static GameObject TenTan()
	{
		GameObject t = Go("TanTanObst");
		Anim(t, "TenTanDeath");
		t.AddComponent<TenTanDeath>();
		// The nested calls build TanTanObst/TenTan_anim/Tongue with the tagged trigger under the
		// tongue.
		Trigger(Go("Tongue", Go("TenTan_anim", t)), "TenTanTrigger", "TenTan");
		Go("TenTanEnd", t, x: -20).AddComponent<TentanDeactivate>();
		return t;
	}

	static GameObject Barricade(string name, GameObject fx)
	{
		GameObject root = Go(name);
		// The tag depends on the kind: "CubeObstacle" for the large barricade and "BarrigadeSmall"
		// for the small one.
		GameObject b = Mesh(root, name, name == "barricade_new" ? "CubeObstacle" : "BarrigadeSmall");
		b.AddComponent<BoxCollider>().isTrigger = true;
		if (name == "barricade_new")
		{
			Add<BarrigadeScript>(b, "barrigadeHit", new Mesh(), "barrigadeHitParticleEffect", fx);
			// The large barricade's counter trigger is a child of the root, 5 units below.
			Trigger(root, "SlideCount", "LargeBrSpCount", 0, -5);
		}
		else
		{
			// The tutorial arrow sits beside the barricade, its only sibling.
			Add<BarrigadeSmallScript>(b, "barrigadeSmallHit", new Mesh(), "barrigadeSmallHitParticleEffect", fx);
			b.AddComponent<DestroyArrowScript>();
			// The small barricade's counter trigger is a child of the barricade mesh, 15 units
			// above.
			Trigger(b, "JumpCount", "SmallBrCount", 0, 15);
			Sprite(root, "Sprite (arrow)", "arrow");
		}
		// Both original-mesh fields are set on every barricade, whichever kind it is.
		Add<DeactivateEnemyScript>(b, "barrigadeOriginalMesh", new Mesh(), "barrigadeSmallOriginalMesh", new Mesh());
		return root;
	}

	// Hoppu and Guppon walk; the hit child plays the hit/death clips, whose death event swaps the texture.
	static GameObject Hoppu()
	{
		// The object is named "Hoppu" but tagged "Huppon".
		GameObject h = Trigger(null, "Hoppu", "Huppon");
		Add<HupponWalk>(h, "hupponDeath", Tex());
		Trigger(h, "HoppuTop", "HoppuTop", 0, 6);
		GameObject hit = Go("Hoppu_Hit", h);
		Animation a = Anim(hit, "HoppuHit", "Walk");
		// The death clip's event fires at 0.1 s of a one-second clip.
		Clip(a, "HoppuDeath", 1f, "DeathEventHoppu", 0.1f);
		Add<DeactivateEnemyScript>(hit, "HupponDefaulTexture", Tex(), "hupponDeath", Tex());
		Mesh(hit, "Hoppu_mesh");
		return h;
	}

	static GameObject Guppon()
	{
		GameObject g = Trigger(null, "Guppon", "Guppon");
		Add<GupponWalk>(g, "gupponDeath", Tex());
		Trigger(g, "GuponTop", "GuponTop", 0, 6);
		GameObject hit = Go("Gupon_slidingWalk", g);
		Animation a = Anim(hit, "GupponHit", "Walk");
		Clip(a, "GuponDeath", 1f, "DeathEventGuppo", 0.1f);
		Add<DeactivateEnemyScript>(hit, "gupponDeafultTexture", Tex(), "gupponDeath", Tex());
		Mesh(hit, "Gupon_anti");
		// The fireball is a mesh under the root, not under the animated hit child.
		Mesh(g, "Fireball").AddComponent<GupponFreScript>();
		return g;
	}

	static GameObject Luka(GameObject parent)
	{
		GameObject mesh = Mesh(parent, "luka_mesh");
		// Each Luka mesh gets four blink textures.
		Add<LukaEyeBlink>(mesh, "lukaBlink", Texs(4));
		return mesh;
	}

	static GameObject FrontLuka()
	{
		GameObject l = Go("FrontLuka");
		l.AddComponent<CharacterController>();
		// The UIPanel on the Luka root lets its arrow sprite child draw.
		l.AddComponent<UIPanel>();
		GameObject anim = Go("Luka_anim", l);
		Anim(anim, "LukaHit", "death", "walk");
		// The front and top triggers sit under the animated child, so they move with the
		// animation.
		Trigger(anim, "Cube", "LukaFront");
		Trigger(anim, "Above", "AboveTag", 0, 6);
		Luka(anim);
		Add<FrontLukaObst>(l, "deathTexture", Texs(2));
		Sprite(l, "Sprite (arrow)", "arrow");
		Go("DeactivatePoint", l, x: 20).AddComponent<LukaDeactivatePointScript>();
		Go("ArrowCheck", l).AddComponent<DestroyLukaScript>();
		Go("Shadow", l);
		Go("Body", l);
		return l;
	}

	static GameObject LukaBack()
	{
		GameObject l = Go("LukaBack");
		l.AddComponent<CharacterController>();
		l.AddComponent<UIPanel>();
		Anim(l, "LukaBackHitLB", "death", "walk");
		Trigger(l, "BackLukaAbove", "BackLukaAbove", 0, 6);
		Trigger(l, "BackTrigger", "BackLukabackTrigr");
		Luka(l);
		Sprite(l, "Sprite (arrow)", "arrow");
		// PanelEnd and DeactivatePoint share a position, 20 units to one side, but carry different
		// scripts.
		Go("PanelEnd", l, x: 20).AddComponent<DestUIPenelScript>();
		Go("DeactivatePoint", l, x: 20).AddComponent<DeativateGO>();
		Add<LuckBack>(l, "deathTexture", Texs(2));
		return l;
	}

	static GameObject FlyLuka()
	{
		GameObject l = Go("FlyLuka");
		GameObject fly = Go("Flying_Luka_new", l);
		Animation a = Anim(fly, "IdleFLReNew", "death");
		Clip(a, "FlyLukaAttackNew", 1f);
		// Flying Luka's bullet is a sibling of the animated model, directly under the root.
		Mesh(fly, "Katchy_mesh001");
		Mesh(l, "Bullet").AddComponent<BulletMovementScript>();
		Go("DeactivatePoint", l, x: 20).AddComponent<DeativateGO>();
		Add<FlyLukaObst>(l, "LukaDeathTexture", Tex(), "DefaltTexture", Tex(), "FlyTexture", Tex());
		return l;
	}

	/// <summary>
	/// T is the enemy's own script; it goes on the root and receives three death textures.
	/// </summary>
	static GameObject Walker<T>(string name, string fbx, string[] clips, string front, string top) where T : Component
	{
		GameObject e = Go(name);
		e.AddComponent<CharacterController>();
		GameObject f = Go(fbx, e);
		Anim(f, clips);
		Mesh(f, "Mesh");
		// The front and top triggers use their names as their tags; the top one sits 6 units up.
		Trigger(e, front, front);
		Trigger(e, top, top, 0, 6);
		Add<T>(e, "deathTexture", Texs(3));
		Go("DeactivatePoint", e, x: 20).AddComponent<DeativateGO>();
		return e;
	}

	static GameObject Cacko() { return Walker<CackoObstacle>("Cacko", "Enemy_Cacko", new[] { "Cacko_Walk", "Cacko_Death", "Cacko_Hit" }, "CackoFront", "CackoTop"); }
	static GameObject Treeky() { return Walker<CTreekyObstacle>("Treeky", "Enemy_Treeky", new[] { "Treeky_Walk", "Treeky_Death", "Treeky_Hit" }, "TreekyFront", "TreekyTop"); }

	// Rope enemies: front and top colliders and the enemy model that plays its death clip.
	static GameObject Rope(string name, string enemy, string death)
	{
		GameObject r = Go(name);
		// The tag prefix drops one letter for the flapper. For example, Rope("RopeFlappy", ...)
		// gives the tags "RopeFlapyFront" and "RopeFlapyTop".
		string kind = name == "RopeCatchy" ? "RopeCatchy" : "RopeFlapy";
		Trigger(r, "FrontCol", kind + "Front");
		Trigger(r, "TopCol", kind + "Top", 0, 6);
		GameObject e = Go(enemy, r);
		// The enemy model carries only its death clip, one second long.
		Anim(e, death);
		Mesh(e, "Mesh");
		Add<CackoDeactive>(e, "ObtacletesxtureArray", Texs(2));
		return r;
	}

	static GameObject RopeFly()
	{
		// The rope flyer is a bare mesh root with no parent.
		GameObject f = Mesh(null, "RopeFlyGO");
		f.AddComponent<RopeFlapyFly>();
		return f;
	}

	// The inventory example: a database, a character that equips item 1 at start, a button that equips a
	// random item, and an equipment and a storage slot.
	static void Inventory()
	{
		GameObject inv = Go("Inventory");
		InvDatabase db = inv.AddComponent<InvDatabase>();
		string[] names = { "Sword", "Shield", "Helmet" };
		InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Head };
		for (int i = 0; i < 3; i++)
			db.items.Add(new InvBaseItem { id = i + 1, name = names[i], iconName = names[i].ToLower(), slot = slots[i], attachment = Prefab(Mesh(null, names[i] + "Model")) });
		GameObject hero = Go("Hero", inv);
		InvEquipment eq = hero.AddComponent<InvEquipment>();
		// The hero starts by equipping item id 1.
		Add<EquipItems>(hero, "itemIDs", new[] { 1 });
		// Point names come from the slot values, e.g. "WeaponPoint", with one attachment point per
		// slot.
		for (int i = 0; i < 3; i++) Add<InvAttachmentPoint>(Go(slots[i] + "Point", hero), "slot", slots[i]);
		// The button has no ButtonParamScript; its equip script gets the equipment directly,
		// without Set.
		Button(inv, "EquipRandom", null, null, "Random item").AddComponent<EquipRandomItem>().equipment = eq;
		GameObject storage = Go("Storage", inv);
		UIItemStorage items = storage.AddComponent<UIItemStorage>();
		GameObject weaponSlot = Go("WeaponSlot", inv);
		Add<UIEquipmentSlot>(weaponSlot, "equipment", eq, "slot", InvBaseItem.Slot.Weapon, "icon", Sprite(weaponSlot, "Icon"), "label", Label(weaponSlot, "Label"));
		GameObject storageSlot = Go("StorageSlot", inv);
		// The storage slot shows index 0 of the storage and the equipment slot shows the weapon
		// slot.
		Add<UIStorageSlot>(storageSlot, "storage", items, "slot", 0, "icon", Sprite(storageSlot, "Icon"), "label", Label(storageSlot, "Label"));
	}
}

// The claw model's clip event goes to the scripts on the model; this hands it to the WitchScript above it.
class ClawEventRelay : MonoBehaviour
{
	/// <summary>
	/// SendMessage goes to the parent, the Witch object, whose components receive the call.
	/// </summary>
	void PlayPlayerDeathAnim() { transform.parent.SendMessage("PlayPlayerDeathAnim"); }
}
