// Stands in for the Unity engine: animation, rendering, audio, camera and physics components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationEvent
	{
		public string functionName, stringParameter;
		public float time, floatParameter;
		public int intParameter;
		public Object objectReferenceParameter;
	}

	public class AnimationClip : Object
	{
		internal List<AnimationEvent> events = new List<AnimationEvent>();
		public float length;
		public WrapMode wrapMode;
		public void AddEvent(AnimationEvent e) => events.Add(e);
	}

	public class AnimationState
	{
		internal Animation owner;
		public string name;
		public AnimationClip clip;
		public float speed = 1, time, weight;
		public int layer;
		public bool enabled;
		public WrapMode wrapMode;
		public float length => clip != null ? clip.length : 0;
		public float normalizedTime { get => length > 0 ? time / length : 0; set => time = value * length; }

		internal void Tick(float dt)
		{
			float from = time == 0 ? -1e-6f : time, len = length;
			time += dt * speed;
			if (len <= 0 || clip == null) return;
			var mode = wrapMode != WrapMode.Default ? wrapMode : clip.wrapMode;
			bool loops = mode == WrapMode.Loop || mode == WrapMode.PingPong;
			foreach (var e in clip.events.ToList())
				for (float k = loops ? (float)Math.Floor(Math.Max(from, 0) / len) * len : 0; k <= (loops ? time : 0); k += len)
					if (e.time + k > from && e.time + k <= time) owner.Fire(e);
			if (!loops && mode != WrapMode.ClampForever && time >= len) { enabled = false; time = 0; }
		}
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		/// <summary>
		/// An unknown name creates and stores a new state, with a null clip unless it names the
		/// default clip; Unity returns null for such a name.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out var s))
					states[name] = s = new AnimationState { owner = this, name = name, wrapMode = wrapMode, clip = clip != null && clip.name == name ? clip : null };
				return s;
			}
		}
		public void AddClip(AnimationClip c, string name) { this[name].clip = c; if (clip == null) clip = c; }
		public bool isPlaying => states.Values.Any(s => s.enabled);
		public bool IsPlaying(string name) => states.TryGetValue(name, out var s) && s.enabled;
		public bool Play() => clip != null && Play(clip.name);
		/// <summary>
		/// Always returns true, even when no clip has that name; Unity returns false in that case.
		/// </summary>
		public bool Play(string name)
		{
			var s = this[name];
			foreach (var o in states.Values) if (o != s && o.layer == s.layer) { o.enabled = false; o.time = 0; }
			s.enabled = true; s.weight = 1;
			return true;
		}
		/// <summary>
		/// fadeLength is ignored and the switch is instant, unlike Unity, which blends over
		/// fadeLength (0.3 s by default).
		/// </summary>
		public void CrossFade(string name) => Play(name);
		public void CrossFade(string name, float fadeLength) => Play(name);
		public void Stop() { foreach (var s in states.Values) { s.enabled = false; s.time = 0; } }
		public void Stop(string name) { if (states.TryGetValue(name, out var s)) { s.enabled = false; s.time = 0; } }
		internal void Tick(float dt) { foreach (var s in states.Values.ToList()) if (s.enabled) s.Tick(dt); }
		internal void Fire(AnimationEvent e)
		{
			foreach (var mb in go.comps.OfType<MonoBehaviour>().ToList())
			{
				var m = Engine.Method(mb.GetType(), e.functionName, null);
				if (m == null) continue;
				var p = m.GetParameters();
				object arg = p.Length == 0 ? null : p[0].ParameterType == typeof(AnimationEvent) ? e : p[0].ParameterType == typeof(string) ? e.stringParameter
					: p[0].ParameterType == typeof(float) ? e.floatParameter : p[0].ParameterType == typeof(int) ? e.intParameter : (object)e.objectReferenceParameter;
				Engine.Call(mb, m, p.Length == 0 ? null : new[] { arg });
			}
		}
		internal override void Switch(bool on) { if (on && playAutomatically && clip != null && !isPlaying) Play(); }
		internal override void Copied(Dictionary<Object, Object> map)
		{
			states = states.ToDictionary(p => p.Key, p => new AnimationState { owner = this, name = p.Value.name, clip = p.Value.clip, speed = p.Value.speed, time = p.Value.time,
				weight = p.Value.weight, layer = p.Value.layer, enabled = p.Value.enabled, wrapMode = p.Value.wrapMode });
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public class Mesh : Object { }
	public class Material : Object
	{
		public Texture mainTexture;
		public int renderQueue = 2000;
		public Color color = Color.white;
		public Material() { }
		public Material(Material source) { name = source.name; mainTexture = source.mainTexture; renderQueue = source.renderQueue; color = source.color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mats = { new Material() };
		bool own = true;
		public Material material
		{
			get { if (!own && mats[0] != null) { mats[0] = new Material(mats[0]); own = true; } return mats[0]; }
			set { mats[0] = value; own = true; }
		}
		public Material sharedMaterial { get => mats[0]; set { mats[0] = value; own = false; } }
		/// <summary>
		/// Returns the live internal array; Unity returns a copy, so changed entries there must be
		/// assigned back.
		/// </summary>
		public Material[] materials { get => mats; set => mats = value; }
		internal override void Copied(Dictionary<Object, Object> map) { mats = (Material[])mats.Clone(); own = false; }
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { public float time = 5; }
	public class ParticleEmitter : Component
	{
		public bool enabled = true;
	}
	public class MeshFilter : Component { public Mesh mesh, sharedMesh; }
	public class TextMesh : Component { public string text; public Color color = Color.white; }

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
	}

	public class AudioClip : Object { public float length; }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute, loop, playOnAwake = true;
		public float volume = 1;
		public List<AudioClip> PlayedOneShots = new List<AudioClip>();
		double started = -1;
		public bool isPlaying => started >= 0 && (loop || clip == null || clip.length <= 0 || Engine.clock - started < clip.length);
		public void Play() => started = Engine.clock;
		public void Stop() => started = -1;
		public void PlayOneShot(AudioClip c) => PlayOneShot(c, 1);
		/// <summary>
		/// volumeScale is ignored and nothing sounds; the clip is only appended to PlayedOneShots,
		/// a list Unity's class does not have.
		/// </summary>
		public void PlayOneShot(AudioClip c, float volumeScale) => PlayedOneShots.Add(c);
		internal override void Switch(bool on) { if (!on) Stop(); else if (playOnAwake && clip != null && !isPlaying) Play(); }
		internal override void Copied(Dictionary<Object, Object> map) => PlayedOneShots = new List<AudioClip>();
	}
	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
	}
	public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }
	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }
		/// <summary>
		/// No collider checks are made, and the only ground is the plane y = 0; Unity sweeps the
		/// capsule against the scene.
		/// </summary>
		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded) p.y = 0;
			transform.position = p;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider { get; set; }
		public Transform transform => collider?.transform;
	}

	public static class Physics
	{
		internal static HashSet<(int, int)> ignored = new HashSet<(int, int)>();
		/// <summary>
		/// Both Raycast overloads always miss, unlike Unity, which tests the scene's colliders.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) { hit = default; return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity) => false;
		public static void IgnoreLayerCollision(int a, int b) => IgnoreLayerCollision(a, b, true);
		public static void IgnoreLayerCollision(int a, int b, bool ignore)
		{
			var k = (Math.Min(a, b), Math.Max(a, b));
			if (ignore) ignored.Add(k); else ignored.Remove(k);
		}
		public static bool GetIgnoreLayerCollision(int a, int b) => ignored.Contains((Math.Min(a, b), Math.Max(a, b)));
	}
}
