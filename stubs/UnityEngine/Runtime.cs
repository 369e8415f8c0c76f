// Stands in for the Unity engine: Time, Random, PlayerPrefs, Input, Screen, Application, Debug, SystemInfo, Handheld.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Always timeScale divided by 60 in this stub, so each frame counts as exactly one
		/// sixtieth of a second, unlike Unity, which measures the real frame interval.
		/// </summary>
		public static float deltaTime => timeScale / 60f;
		public static float time => (float)Engine.clock;
		public static float realtimeSinceStartup => (float)Engine.realtime;
		public static int frameCount => Engine.frame;
	}

	public static class Random
	{
		static System.Random rng = new System.Random(0);
		public static int seed { set => rng = new System.Random(value); }
		public static float value => rng.Next(0, 16777217) / 16777216f;
		public static int Range(int min, int max) => min < max ? rng.Next(min, max) : min;
		public static float Range(float min, float max) => min + (max - min) * value;
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string File => Environment.GetEnvironmentVariable("PLAYERPREFS");
		static PlayerPrefs()
		{
			if (string.IsNullOrEmpty(File) || !System.IO.File.Exists(File)) return;
			foreach (var line in System.IO.File.ReadAllLines(File))
			{
				var p = line.Split('\t');
				if (p.Length < 3) continue;
				string k = Unescape(p[1]), v = Unescape(p[2]);
				prefs[k] = p[0] == "i" ? int.Parse(v) : p[0] == "f" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : (object)v;
			}
		}
		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unescape(string s) => System.Text.RegularExpressions.Regex.Replace(s, @"\\(.)", m => m.Groups[1].Value switch { "t" => "\t", "n" => "\n", "r" => "\r", var c => c });
		public static int GetInt(string key, int def = 0) => prefs.TryGetValue(key, out var v) && v is int i ? i : def;
		public static float GetFloat(string key, float def = 0) => prefs.TryGetValue(key, out var v) && v is float f ? f : def;
		public static string GetString(string key, string def = "") => prefs.TryGetValue(key, out var v) && v is string s ? s : def;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value ?? "";
		public static void Save()
		{
			if (string.IsNullOrEmpty(File)) return;
			System.IO.File.WriteAllLines(File, prefs.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Escape(p.Key) + "\t" +
				Escape(p.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : p.Value.ToString())));
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
		public Touch(Vector2 position, TouchPhase phase) { this.position = position; this.phase = phase; fingerId = 0; }
	}

	public static class Input
	{
		internal static HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>();
		internal static Touch[] touchList = new Touch[0];
		internal static void Clear() { pressed.Clear(); down.Clear(); touchList = new Touch[0]; }
		public static bool GetKeyDown(string name) => down.Contains(name);
		public static Touch[] touches => touchList.ToArray();
		public static int touchCount => touchList.Length;
	}

	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }
	public static class Screen
	{
		/// <summary>
		/// A fixed 800 by 480 in this stub, unlike Unity, which reports the actual screen or window
		/// size.
		/// </summary>
		public static int width => 800;
		public static int height => 480;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public static class Application
	{
		public static int targetFrameRate = -1;
		public static int loadedLevel => Engine.levelIndex;
		public static string loadedLevelName => Engine.LoadedLevel;
		public static void LoadLevel(string name) => Engine.pendingLevel = name;
		public static void LoadLevel(int index) => Engine.pendingLevel = index.ToString();
		/// <summary>
		/// This stub only prints the URL, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) => Engine.Print("OpenURL " + url);
		public static void Quit()
		{
			Engine.QuitRequested = true;
			foreach (var g in Engine.SceneObjects) g.SendMessage("OnApplicationQuit", SendMessageOptions.DontRequireReceiver);
			PlayerPrefs.Save();
		}
		public static NetworkReachability internetReachability => Environment.GetEnvironmentVariable("INTERNET") switch
		{
			"none" => NetworkReachability.NotReachable,
			"carrier" => NetworkReachability.ReachableViaCarrierDataNetwork,
			_ => NetworkReachability.ReachableViaLocalAreaNetwork
		};
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print(message?.ToString() ?? "Null");
		/// <summary>
		/// This stub logs warnings and errors exactly like Log, unlike Unity, which tags each with
		/// its own log type.
		/// </summary>
		public static void LogWarning(object message) => Log(message);
		public static void LogError(object message) => Log(message);
		/// <summary>
		/// An empty body in this stub, unlike Unity, which draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get
			{
				// A PlayerPrefs file is one phone's storage: its full path tells phones on this machine apart.
				string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
				string prefs = Environment.GetEnvironmentVariable("PLAYERPREFS");
				if (!string.IsNullOrEmpty(prefs)) id += "|" + Path.GetFullPath(prefs);
				var hash = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(id));
				return Convert.ToHexString(hash).ToLowerInvariant();
			}
		}
	}

	public static class Handheld
	{
		public static void Vibrate() => Engine.Print("Vibrate");
	}

	public static class Shader
	{
		public static void WarmupAllShaders() { }
	}

	public static class GUILayout
	{
		public static void Label(string text) { }
	}

	public class AndroidJavaObject
	{
		protected string name;
		public AndroidJavaObject(string className, params object[] args) { name = className; }
		/// <summary>
		/// This stub only prints the call, unlike Unity, which invokes the Java method.
		/// </summary>
		public void Call(string method, params object[] args) => Engine.Print("AndroidJava " + name + "." + method + "(" + string.Join(", ", args) + ")");
		public void CallStatic(string method, params object[] args) => Call(method, args);
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
