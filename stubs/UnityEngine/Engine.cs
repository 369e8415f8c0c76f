// Stands in for the Unity engine: the player loop, scene and messaging.
// Engine is the host's entry into the stand-in: it registers and builds levels, steps frames, loads levels,
// makes prefabs and feeds input (keys, touches); every line the stand-ins print goes through Output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation { internal MonoBehaviour owner; internal string name; internal double due; internal float rate; internal int frame; }
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<(Object o, double at)> destroys = new List<(Object, double)>();
		internal static double clock, realtime;
		internal static int frame, levelIndex;
		internal static bool loading;
		internal static string pendingLevel;
		static List<(string name, Action build)> levels = new List<(string, Action)>();
		static Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		public static bool QuitRequested { get; internal set; }
		public static string LoadedLevel { get; private set; }
		public static Action<string> Output = Console.WriteLine;
		public static void Print(string line) => Output(line);
		public static IEnumerable<GameObject> SceneObjects => scene.ToArray();

		public static void Reset(int seed)
		{
			foreach (var g in scene) { g.dead = true; foreach (var c in g.comps) c.dead = true; }
			scene.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear();
			clock = realtime = 0; frame = 0; Time.timeScale = 1;
			PlayerPrefs.prefs.Clear();
			Random.seed = seed;
			Input.Clear();
			Physics.ignored.Clear();
			QuitRequested = false; pendingLevel = null; LoadedLevel = null;
		}

		public static void RegisterLevel(string name, Action build) => levels.Add((name, build));

		public static void LoadLevel(string nameOrIndex)
		{
			int i = int.TryParse(nameOrIndex, out int n) ? n : levels.FindIndex(l => l.name == nameOrIndex);
			if (i < 0 || i >= levels.Count) { Debug.LogError("Level '" + nameOrIndex + "' couldn't be loaded"); return; }
			foreach (var g in scene.Where(g => g.transform.parent == null).ToList()) Kill(g);
			scene.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear();
			LoadedLevel = levels[i].name; levelIndex = i;
			loading = true;
			try { levels[i].build(); }
			finally { loading = false; }
			var all = scene.ToList();
			foreach (var g in all)
				if (g.activeInHierarchy)
					foreach (var mb in g.comps.OfType<MonoBehaviour>().ToList())
						if (!mb.awoken && !mb.dead) { mb.awoken = true; Call(mb, "Awake"); }
			foreach (var g in all) if (g.transform.parent == null) Refresh(g);
		}

		public static GameObject MakePrefab(GameObject go)
		{
			go.transform.parent = null;
			foreach (var t in go.transform.All()) { t.go.inScene = false; scene.Remove(t.go); }
			Refresh(go);
			return go;
		}

		public static void PressKey(string name) => Input.pressed.Add(name);
		public static void SetTouches(params Touch[] touches) => Input.touchList = touches.ToArray();

		/// <summary>
		/// Run always steps a fixed 60 frames per simulated second, so 0.5 gives 30 calls to Step;
		/// Unity's frame rate varies from frame to frame.
		/// </summary>
		public static void Run(float seconds) { for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Step(); }

		public static void Step()
		{
			frame++; clock += Time.deltaTime; realtime += 1 / 60.0;
			Input.down = Input.pressed; Input.pressed = new HashSet<string>();
			foreach (var mb in Live()) if (mb.isOn && !mb.started) { mb.started = true; Call(mb, "Start"); }
			foreach (var mb in Live()) if (mb.isOn && mb.started) Call(mb, "Update");
			// FixedUpdate runs exactly once per frame, after Update, unlike Unity, which calls it
			// on its own fixed timestep, zero or more times per frame, before Update.
			foreach (var mb in Live()) if (mb.isOn && mb.started) Call(mb, "FixedUpdate");
			foreach (var c in coroutines.ToList())
				if (!c.done && c.frame != frame && c.Ready) c.Advance();
			coroutines.RemoveAll(c => c.done);
			foreach (var i in invokes.ToList())
			{
				if (i.frame == frame || i.due > clock || !invokes.Contains(i)) continue;
				if (i.rate > 0) i.due += i.rate; else invokes.Remove(i);
				if (i.owner.dead) invokes.Remove(i);
				else if (i.owner.gameObject.activeInHierarchy) Call(i.owner, i.name);
			}
			foreach (var g in scene.ToList())
				if (g.activeInHierarchy) foreach (var a in g.comps.OfType<Animation>().ToList()) if (a.enabled) a.Tick(Time.deltaTime);
			foreach (var mb in Live()) if (mb.isOn && mb.started) Call(mb, "LateUpdate");
			Input.down = new HashSet<string>();
			foreach (var d in destroys.ToList()) if (d.at <= clock) { destroys.Remove(d); Kill(d.o); }
			if (pendingLevel != null) { var l = pendingLevel; pendingLevel = null; LoadLevel(l); }
		}

		static List<MonoBehaviour> Live() => scene.Where(g => g.activeInHierarchy).SelectMany(g => g.comps.OfType<MonoBehaviour>()).ToList();

		// Brings every component under go in line with its effective activity: Awake, OnEnable, OnDisable.
		internal static void Refresh(GameObject go)
		{
			if (loading || go == null) return;
			foreach (var t in go.transform.All())
			{
				var g = t.go;
				foreach (var c in g.comps.ToList())
				{
					if (c.dead) continue;
					if (c is MonoBehaviour mb && !mb.awoken && g.activeInHierarchy) { mb.awoken = true; Call(mb, "Awake"); }
					bool on = g.activeInHierarchy && !c.dead && (!(c is Behaviour b) || b.enabled);
					if (on == c.isOn) continue;
					c.isOn = on;
					if (c is MonoBehaviour m) Call(m, on ? "OnEnable" : "OnDisable"); else c.Switch(on);
				}
				if (!g.activeInHierarchy) foreach (var c in coroutines) if (c.owner.go == g) c.done = true;
			}
		}

		internal static void Kill(Object o)
		{
			if (o is null || o.dead) return;
			if (o is GameObject g)
			{
				var all = g.transform.All().ToList();
				foreach (var t in all) foreach (var c in t.go.comps.ToList()) Off(c);
				g.transform.parent?.kids.Remove(g.transform);
				foreach (var t in all) { t.go.dead = true; scene.Remove(t.go); }
			}
			else if (o is Component c && !(c is Transform)) { Off(c); c.go.comps.Remove(c); }
			else o.dead = true;
		}

		static void Off(Component c)
		{
			if (c.dead) return;
			c.dead = true;
			if (c.isOn) { c.isOn = false; if (c is MonoBehaviour m) Call(m, "OnDisable"); else c.Switch(false); }
			if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
			foreach (var r in coroutines) if (r.owner == c) r.done = true;
			invokes.RemoveAll(i => i.owner == c);
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			var src = original as GameObject ?? ((Component)original).go;
			var map = new Dictionary<Object, Object>();
			var made = new List<GameObject>();
			GameObject Copy(GameObject s, Transform parent)
			{
				var g = new GameObject(s.name, false) { self = s.self, tag = s.tag, layer = s.layer };
				made.Add(g);
				map[s] = g; map[s.transform] = g.transform;
				var t = g.transform;
				t.localPosition = s.transform.localPosition; t.localRotation = s.transform.localRotation; t.localScale = s.transform.localScale;
				if (parent != null) { t.Attach(parent); }
				foreach (var sc in s.comps)
				{
					if (sc is Transform) continue;
					var c = (Component)sc.Dup();
					c.go = g; c.isOn = c.awoken = c.started = false;
					g.comps.Add(c); map[sc] = c;
				}
				foreach (var k in s.transform.kids) Copy(k.go, t);
				return g;
			}
			var root = Copy(src, null);
			root.name = src.name + "(Clone)";
			root.transform.localPosition = position ?? src.transform.position;
			root.transform.localRotation = rotation ?? src.transform.rotation;
			foreach (var g in made) { g.inScene = true; scene.Add(g); }
			foreach (var (s, c) in map.ToList())
			{
				if (!(c is Component comp) || c is Transform) continue;
				for (var ty = c.GetType(); ty.Assembly != typeof(Engine).Assembly; ty = ty.BaseType)
					foreach (var f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						var v = f.GetValue(c);
						if (v is Object ov && map.TryGetValue(ov, out var nv)) f.SetValue(c, nv);
						else if (v is Array a)
						{
							a = (Array)a.Clone();
							for (int i = 0; i < a.Length; i++) if (a.GetValue(i) is Object e && map.TryGetValue(e, out var ne)) a.SetValue(ne, i);
							f.SetValue(c, a);
						}
					}
				comp.Copied(map);
			}
			Refresh(root);
			return map[original];
		}

		internal static MethodInfo Method(Type type, string name, object arg)
		{
			if (!methods.TryGetValue((type, name), out var found))
			{
				var list = new List<MethodInfo>();
				for (var t = type; t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition));
				methods[(type, name)] = found = list.ToArray();
			}
			if (found.Length == 0) return null;
			if (arg != null)
				return found.FirstOrDefault(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
					?? found.FirstOrDefault(m => m.GetParameters().Length == 0) ?? found[0];
			return found.FirstOrDefault(m => m.GetParameters().Length == 0) ?? found[0];
		}

		internal static object Default(MethodInfo m)
		{
			var t = m.GetParameters()[0].ParameterType;
			return t.IsValueType ? Activator.CreateInstance(t) : null;
		}

		internal static void Call(MonoBehaviour mb, string name)
		{
			var m = Method(mb.GetType(), name, null);
			if (m != null) Call(mb, m, m.GetParameters().Length == 1 ? new[] { Default(m) } : null);
		}

		internal static void Call(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try
			{
				if (m.Invoke(mb, args) is IEnumerator e) mb.Begin(e, null);
			}
			catch (TargetInvocationException ex) { Report(ex.InnerException); }
			catch (Exception ex) { Report(ex); }
		}

		internal static void Report(Exception ex)
		{
			var frame = new System.Diagnostics.StackTrace(ex).GetFrames()?.Select(f => f.GetMethod())
				.FirstOrDefault(m => m?.DeclaringType != null && m.DeclaringType.Assembly != typeof(Engine).Assembly && !m.DeclaringType.Assembly.GetName().Name.StartsWith("System"));
			// An exception thrown from a message is printed as one line naming only the first
			// stack frame outside this assembly and System assemblies, unlike Unity, which logs
			// the full stack trace.
			Print(ex.GetType().Name + ": " + ex.Message + (frame != null ? " at " + frame.DeclaringType.FullName + "." + frame.Name : ""));
		}
	}
}
