// Stands in for the Unity engine: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }

	public class Object
	{
		internal bool dead;
		string nm;
		public string name { get => this is Component c ? c.go.name : nm; set { if (this is Component c) c.go.name = value; else nm = value; } }
		internal Object Dup() => (Object)MemberwiseClone();
		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.dead, bn = b is null || b.dead;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override string ToString() => name + " (" + GetType().FullName + ")";

		public static void Destroy(Object o) => Destroy(o, 0);
		public static void Destroy(Object o, float t) { if (o != null) Engine.destroys.Add((o, Engine.clock + t)); }
		public static Object Instantiate(Object original) => Engine.Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
		/// <summary>
		/// Searches only the components of active objects, so typeof(GameObject) yields an empty
		/// array, unlike Unity, which also returns GameObjects.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Engine.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.comps).Where(type.IsInstanceOfType).ToArray();
			Array a = Array.CreateInstance(type, found.Length);
			Array.Copy(found, a, found.Length);
			return (Object[])a;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> comps = new List<Component>();
		internal bool self = true, inScene = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			comps.Add(transform = new Transform { go = this });
			Engine.scene.Add(this);
		}
		internal GameObject(string name, bool scene) { this.name = name; comps.Add(transform = new Transform { go = this }); inScene = scene; }
		public GameObject gameObject => this;

		public bool activeSelf => self;
		public bool activeInHierarchy => self && inScene && !dead && (transform.parent == null || transform.parent.go.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive(value); }
		public void SetActive(bool value)
		{
			if (self == value) return;
			self = value;
			Engine.Refresh(this);
		}
		public void SetActiveRecursively(bool value)
		{
			foreach (Transform t in transform.All()) t.go.self = value;
			Engine.Refresh(this);
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) => comps.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) =>
			transform.All().Where(t => includeInactive || t.go.activeInHierarchy).SelectMany(t => t.go.comps.OfType<T>()).ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			comps.Add(c);
			Engine.Refresh(this);
			return c;
		}

		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();

		public void SendMessage(string method) => SendMessage(method, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string method, object value) => SendMessage(method, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string method, SendMessageOptions options) => SendMessage(method, null, options);
		public void SendMessage(string method, object value, SendMessageOptions options)
		{
			bool got = false;
			if (activeInHierarchy)
				foreach (var mb in comps.OfType<MonoBehaviour>().ToList())
				{
					var m = Engine.Method(mb.GetType(), method, value);
					if (m == null || mb.dead) continue;
					got = true;
					Engine.Call(mb, m, m.GetParameters().Length == 1 ? new[] { value ?? Engine.Default(m) } : null);
				}
			if (!got && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		public static GameObject Find(string path)
		{
			string[] parts = path.TrimStart('/').Split('/');
			foreach (var g in Engine.scene)
			{
				if (!g.activeInHierarchy) continue;
				Transform t = g.transform; int i = parts.Length - 1;
				while (i >= 0 && t != null && t.go.name == parts[i]) { t = t.parent; i--; }
				if (i < 0 && (!path.StartsWith("/") || t == null)) return g;
			}
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool isOn, awoken, started;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public Renderer renderer => go.renderer;
		public Collider collider => go.collider;
		public Animation animation => go.animation;
		public AudioSource audio => go.audio;
		public Camera camera => go.camera;
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
		public void SendMessage(string method) => go.SendMessage(method);
		public void SendMessage(string method, object value) => go.SendMessage(method, value);
		public void SendMessage(string method, SendMessageOptions options) => go.SendMessage(method, options);
		public void SendMessage(string method, object value, SendMessageOptions options) => go.SendMessage(method, value, options);
		internal virtual void Copied(Dictionary<Object, Object> map) { }
		internal virtual void Switch(bool on) { }
	}

	public class Transform : Component
	{
		Transform par;
		internal List<Transform> kids = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get => par;
			set
			{
				Vector3 p = position;
				par?.kids.Remove(this);
				par = value;
				value?.kids.Add(this);
				position = p;
				Engine.Refresh(go);
			}
		}
		internal void Attach(Transform p) { par = p; p.kids.Add(this); }
		/// <summary>
		/// World position only adds up parent positions and ignores parent rotation and scale,
		/// which Unity applies.
		/// </summary>
		public Vector3 position
		{
			get => par == null ? localPosition : par.position + localPosition;
			set => localPosition = par == null ? value : value - par.position;
		}
		/// <summary>
		/// rotation is the local rotation, with no parent rotation composed in as Unity does;
		/// forward, up, right, Translate and Rotate likewise use only localRotation.
		/// </summary>
		public Quaternion rotation { get => localRotation; set => localRotation = value; }
		public Vector3 eulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 forward => localRotation * Vector3.forward;
		public Vector3 up => localRotation * Vector3.up;
		public Vector3 right => localRotation * Vector3.right;
		public Transform root => par == null ? this : par.root;
		public int childCount => kids.Count;
		public int GetChildCount() => kids.Count;
		public Transform GetChild(int i) => kids[i];
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (var part in path.Split('/'))
				if ((t = t.kids.FirstOrDefault(k => k.go.name == part)) == null) return null;
			return t;
		}
		public Transform FindChild(string path) => Find(path);
		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
		public void Translate(Vector3 v, Space space = Space.Self) => position += space == Space.Self ? localRotation * v : v;
		public void Rotate(Vector3 e, Space space = Space.Self) => localRotation = space == Space.Self ? localRotation * Quaternion.Euler(e) : Quaternion.Euler(e) * localRotation;
		internal IEnumerable<Transform> All() => new[] { this }.Concat(kids.ToList().SelectMany(k => k.All()));
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled { get => on; set { if (on != value) { on = value; Engine.Refresh(go); } } }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string name;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal bool done;
		internal int frame;
		internal void Advance()
		{
			frame = Time.frameCount;
			while (!done && stack.Count > 0)
			{
				var e = stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Engine.Report(ex); break; }
				if (!more) { stack.Pop(); continue; }
				object y = e.Current;
				if (y is IEnumerator inner) { stack.Push(inner); continue; }
				wait = y is WaitForSeconds w ? Engine.clock + w.seconds - 1e-6 : y;
				return;
			}
			done = true;
		}
		/// <summary>
		/// Yielding a WWW blocks the whole frame for up to ten seconds and then resumes even if the
		/// request is unfinished, whereas Unity resumes the coroutine only once the download is
		/// done.
		/// </summary>
		internal bool Ready => wait switch { double t => Engine.clock >= t, WWW w => w.Wait(), Coroutine c => c.done, _ => true };
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Debug.Log(message);

		public Coroutine StartCoroutine(IEnumerator routine) => Begin(routine, null);
		public Coroutine StartCoroutine(string method) => StartCoroutine(method, null);
		public Coroutine StartCoroutine(string method, object value)
		{
			var m = Engine.Method(GetType(), method, value);
			if (m == null) { Debug.LogError("Coroutine '" + method + "' couldn't be started!"); return null; }
			return Begin((IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null), method);
		}
		internal Coroutine Begin(IEnumerator routine, string name)
		{
			if (!go.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the the game object '" + go.name + "' is inactive!"); return null; }
			var c = new Coroutine { owner = this, name = name };
			c.stack.Push(routine);
			Engine.coroutines.Add(c);
			c.Advance();
			return c;
		}
		public void StopCoroutine(string method) { foreach (var c in Engine.coroutines) if (c.owner == this && c.name == method) c.done = true; }
		public void StopAllCoroutines() { foreach (var c in Engine.coroutines) if (c.owner == this) c.done = true; }

		public void Invoke(string method, float time) => InvokeRepeating(method, time, 0);
		public void InvokeRepeating(string method, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Invocation { owner = this, name = method, due = Engine.clock + time - 1e-6, rate = repeatRate, frame = Time.frameCount });
		public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.owner == this);
		public void CancelInvoke(string method) => Engine.invokes.RemoveAll(i => i.owner == this && i.name == method);
		public bool IsInvoking(string method) => Engine.invokes.Any(i => i.owner == this && i.name == method);
	}

	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
}
