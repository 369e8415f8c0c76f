// Console start: stands in for the Unity player's input. Turns a typed command into the tap, touch, key,
// contact or view that Unity would deliver, steps frames, and reports what changed on screen (labels and
// sprites of active objects, widget alpha, camera positions, screens and scene objects shown or hidden) and
// the lines the stand-ins printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
	static bool registered;
	static string held = "right";

	// Resets the engine with a seed and loads the splash level (level 0) or the game level "test" (level 1).
	// The console start keeps the PlayerPrefs read from its file (reset: false) and only seeds Random.
	public static string Start(int seed, bool splash = false, bool reset = true)
	{
		if (reset) Engine.Reset(seed);
		else UnityEngine.Random.seed = seed;
		if (!registered) { Scene.Register(); registered = true; }
		return Capture(() => { Engine.LoadLevel(splash ? "splash" : "test"); Engine.Step(); Show(); }, false);
	}

	public static string Command(string line)
	{
		line = line.Trim();
		int sp = line.IndexOf(' ');
		string cmd = sp < 0 ? line : line.Substring(0, sp), arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
		switch (cmd)
		{
			case "": case "quit": return "";
			case "show": return Capture(Show, false);
			case "tap": return Capture(() => Send(arg, "OnClick", null, 3));
			case "see": return Capture(() => Send(arg, "OnBecameVisible", null, 1));
			case "unsee": return Capture(() => Send(arg, "OnBecameInvisible", null, 1));
			case "touch": return Capture(() => { Touch(arg, TouchPhase.Began); Engine.Step(); Touch(arg, TouchPhase.Ended); Engine.Step(); Engine.SetTouches(); Engine.Step(); });
			case "hold": held = arg; return Capture(() => { Touch(arg, TouchPhase.Began); Engine.Step(); Touch(arg, TouchPhase.Stationary); Engine.Step(); });
			case "release": return Capture(() => { Touch(held, TouchPhase.Ended); Engine.Step(); Engine.SetTouches(); Engine.Step(); });
			case "key": return Capture(() => { Engine.PressKey(arg); Engine.Step(); Engine.Step(); });
			case "wait": return Capture(() => Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture)));
			case "level": return Capture(() => { Engine.LoadLevel(arg); Engine.Step(); });
			case "hit": return Capture(Hit);
			case "near": return Capture(Near);
			case "type":
				return Capture(() =>
				{
					int s = arg.IndexOf(' ');
					GameObject go = Find(s < 0 ? arg : arg.Substring(0, s));
					if (go == null || go.GetComponent<UILabel>() == null) Engine.Print("no label " + arg);
					else go.GetComponent<UILabel>().text = s < 0 ? "" : arg.Substring(s + 1);
				});
			default: return "unknown command: " + cmd + " (tap, touch, hold, release, key, wait, hit, near, see, unsee, type, level, show, quit)";
		}

		// The player touches an object's collider, or the first one under it when it has none, as the physics hands
		// over a child's trigger: OnTriggerEnter on that object with the player's collider, and on the player (and its
		// coin collector) with that collider.
		void Hit()
		{
			GameObject target = Find(arg, true), player = GameObject.Find("PlayerGB");
			Collider c = target == null ? null : target.GetComponentInChildren<Collider>();
			if (c == null || player == null) { Engine.Print("nothing to hit: " + arg); return; }
			c.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
			player.SendMessage("OnTriggerEnter", c, SendMessageOptions.DontRequireReceiver);
			GameObject collector = GameObject.Find("CoinCollector");
			if (collector != null) collector.SendMessage("OnTriggerEnter", c, SendMessageOptions.DontRequireReceiver);
			Engine.Step();
		}

		// The coins under an object come into the player's coin detector reach: OnTriggerEnter with the detector's
		// collider on the object and every object under it.
		void Near()
		{
			GameObject target = Find(arg, true), detector = GameObject.Find("CoinDetector");
			if (target == null || detector == null) { Engine.Print("nothing near: " + arg); return; }
			foreach (Transform t in target.GetComponentsInChildren<Transform>())
				t.gameObject.SendMessage("OnTriggerEnter", detector.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
			Engine.Step();
		}
	}

	static void Send(string name, string message, object arg, int frames)
	{
		GameObject go = Find(name, true);
		if (go == null) Engine.Print("nothing named " + name + " on screen");
		else go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		for (int i = 0; i < frames; i++) Engine.Step();
	}

	// Left or right half of the 800 x 480 screen.
	static void Touch(string side, TouchPhase phase)
	{
		Engine.SetTouches(new Touch(new Vector2(side == "left" ? 200 : 600, 240), phase));
	}

	// An object by name or by the end of its path ("CoinPattern2/Coin1"), active ones first.
	public static GameObject Find(string name, bool activeOnly = false)
	{
		return Engine.SceneObjects.Where(g => (g.name == name || ("/" + Path(g)).EndsWith("/" + name)) && (g.activeInHierarchy || !activeOnly))
			.OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault();
	}

	static string Path(GameObject g)
	{
		string p = g.name;
		for (Transform t = g.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
		return p;
	}

	// What the screen shows: active, enabled labels and sprites by path, widgets' alpha below 1, cameras' positions,
	// the active screens and scene roots, and the scene's meshes and particles shown.
	static Dictionary<string, string> Snapshot()
	{
		Dictionary<string, string> s = new Dictionary<string, string>();
		foreach (GameObject g in Engine.SceneObjects)
		{
			if (!g.activeInHierarchy) continue;
			string p = Path(g);
			if (g.transform.parent == null || g.transform.parent.name == "UI Root" || Shown(g)) s["[" + p + "]"] = "";
			foreach ((string kind, string value) in Shows(g)) s[p + kind] = value;
		}
		return s;
	}

	// What one active object shows, each with its kind ("" for a text): label and TextMesh texts, the sprite's name,
	// the slider's value, the widget's alpha below 1 and the camera's position.
	static IEnumerable<(string, string)> Shows(GameObject g)
	{
		UILabel l = g.GetComponent<UILabel>();
		if (l != null && l.enabled) yield return ("", "\"" + l.text + "\"");
		UISprite sp = g.GetComponent<UISprite>();
		if (sp != null && sp.enabled) yield return (" (sprite)", sp.spriteName);
		TextMesh tm = g.GetComponent<TextMesh>();
		if (tm != null) yield return ("", "\"" + tm.text + "\"");
		UISlider bar = g.GetComponent<UISlider>();
		if (bar != null) yield return (" (bar)", bar.sliderValue.ToString("0.00", CultureInfo.InvariantCulture));
		UIWidget w = g.GetComponent<UIWidget>();
		if (w != null && w.enabled && w.color.a < 1) yield return (" (alpha)", w.color.a.ToString("0.00", CultureInfo.InvariantCulture));
		if (g.camera != null) yield return (" (camera)", At(g));
	}

	// A scene object outside the UI with an enabled renderer, or a particle effect, active in the scene.
	static bool Shown(GameObject g)
	{
		return g.transform.root.name != "UI Root" && (g.renderer != null ? g.renderer.enabled : g.GetComponent<ParticleEmitter>() != null);
	}

	static string At(GameObject g)
	{
		Vector3 v = g.transform.position;
		return FormattableString.Invariant($"({v.x:F1}, {v.y:F1}, {v.z:F1})");
	}

	static void Show()
	{
		foreach (IGrouping<string, GameObject> screen in Engine.SceneObjects.Where(g => g.activeInHierarchy).GroupBy(g => Screen(Path(g))))
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject g in screen)
			{
				foreach ((string kind, string value) in Shows(g))
					if (kind != " (sprite)" || (value != g.name && g.name != "Background"))
						sb.Append("\n  " + Path(g) + (kind == "" ? " = " : kind + " ") + value);
			}
			string shown = string.Join(" ", screen.Where(g => Shown(g) && g.transform.parent != null).Select(g => Path(g).Substring(screen.Key.Length + 1)));
			if (shown.Length > 0) sb.Append("\n  shown: " + shown);
			string buttons = string.Join(" ", screen.Where(g => g.GetComponent<ButtonParamScript>() != null || g.GetComponent<EquipRandomItem>() != null || g.GetComponent<UIItemSlot>() != null).Select(g => g.name));
			if (sb.Length > 0 || buttons.Length > 0)
				Engine.Print("== " + screen.Key + sb + (buttons.Length > 0 ? "\n  buttons: " + buttons : ""));
		}
	}

	static bool Under(string key, string root) { return key == root || key.StartsWith(root + "/") || key.StartsWith(root + " ("); }

	// A key under another object that was shown (or hidden) with it: only that object's line is printed.
	static bool Inside(string key, Dictionary<string, string> now, Dictionary<string, string> other)
	{
		return now.Keys.Any(k => k != key && k.StartsWith("[") && !other.ContainsKey(k) && Under(key.Trim('[', ']'), k.Trim('[', ']')));
	}

	static string Screen(string path)
	{
		string[] parts = path.Split('/');
		return parts[0] == "UI Root" && parts.Length > 1 ? parts[1] : parts[0];
	}

	// Runs a command, collecting what the engine and the stand-ins print, then what changed on screen.
	static string Capture(Action action, bool diff = true)
	{
		List<string> lines = new List<string>();
		Action<string> old = Engine.Output;
		Dictionary<string, string> before = diff ? Snapshot() : null;
		GameObject first = Engine.SceneObjects.FirstOrDefault();
		Engine.Output = lines.Add;
		try
		{
			action();
			// A level loaded at the end of a frame gets one more frame, so its scripts have started.
			if (diff && first != Engine.SceneObjects.FirstOrDefault()) Engine.Step();
		}
		finally { Engine.Output = old; }
		// A line printed every frame is shown once with its count.
		lines = lines.GroupBy(l => l).Select(g => g.Count() > 1 ? g.Key + " (x" + g.Count() + ")" : g.Key).ToList();
		if (diff)
		{
			Dictionary<string, string> after = Snapshot();
			if (first != Engine.SceneObjects.FirstOrDefault()) lines.Add("level " + Engine.LoadedLevel + " loaded");
			else
				foreach (KeyValuePair<string, string> kv in before.Where(kv => !after.ContainsKey(kv.Key) && !Inside(kv.Key, before, after)))
					if (kv.Key.StartsWith("[")) lines.Add("hidden " + kv.Key);
					else if (!kv.Key.EndsWith("/Background (sprite)"))
						lines.Add(kv.Key.EndsWith(" (alpha)") ? "  " + kv.Key + ": " + kv.Value + " -> 1.00" : "- " + kv.Key);
			// Cameras' moves come last, after the screens shown.
			foreach (KeyValuePair<string, string> kv in after.OrderBy(kv => kv.Key.EndsWith(" (camera)")))
			{
				if (!before.TryGetValue(kv.Key, out string was))
				{
					if (kv.Key.StartsWith("[")) { if (!Inside(kv.Key, after, before)) lines.Add("shown " + kv.Key); }
					else if (!kv.Key.EndsWith("/Background (sprite)")) lines.Add("+ " + kv.Key + " = " + kv.Value);
				}
				else if (was != kv.Value) lines.Add("  " + kv.Key + ": " + was + " -> " + kv.Value);
			}
		}
		return string.Join("\n", lines);
	}
}
