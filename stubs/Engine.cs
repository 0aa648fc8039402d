// Stand-in for the Unity engine (not rebuilt): scene objects, components and the frame loop that a
// host drives. Only the members that the game's scripts call, doing the real work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name;
		public static implicit operator bool(Object o) => o != null && !o.destroyed;
		// Takes effect at the end of the frame.
		public static void Destroy(Object o) => Engine.destroying.Add(o);
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool activeSelf = true;
		public string tag = "Untagged";
		public Transform transform;
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}
		public GameObject gameObject => this;
		// An inactive object and its children are not found, updated or triggered.
		internal bool active => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.active);
		/// <summary>
		/// Only flips the flag: no OnEnable or OnDisable is sent, and a first activation gets its
		/// Awake on the next Frame rather than at once as in Unity.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new()
		{
			// Unlike Unity, no Awake runs here; the component gets it in the next Frame, if its
			// object is active.
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public static GameObject Find(string name) => all.FirstOrDefault(g => g.active && g.name == name);
		public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.active && g.tag == tag);
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public void Invoke(string method, float time) => Engine.Schedule(this, time, -1, method);
		public void InvokeRepeating(string method, float time, float repeatRate) => Engine.Schedule(this, time, repeatRate, method);
		/// <summary>
		/// Returns nothing, where Unity's StartCoroutine returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 local;
		Transform parentTransform;
		List<Transform> children = new List<Transform>();
		/// <summary>
		/// A plain field, not linked to any rotation, unlike Unity.
		/// </summary>
		public Vector3 eulerAngles;
		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}
		// A child's world position is its parent's plus its own.
		public Vector3 position
		{
			// Parent rotation and scale play no part, unlike Unity.
			get => parent == null ? local : parent.position + local;
			set => local = parent == null ? value : value - parent.position;
		}
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
			float pitch = (float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI);
			eulerAngles = new Vector3((pitch + 360) % 360, (yaw + 360) % 360, 0);
		}
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	// The loop a host drives: each call of Frame() is one frame of Time.deltaTime seconds.
	public static class Engine
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static List<Object> destroying = new List<Object>();
		internal static string loading;
		class Timer { public MonoBehaviour owner; public float due, repeat; public string method; public IEnumerator routine; }
		static List<Timer> timers = new List<Timer>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static GameObject pressed;
		static bool press, release;
		static int frame;

		public static void Press(Vector3 at) { Input.mousePosition = at; press = true; }
		public static void Release() => release = true;

		public static void Frame()
		{
			Input.down = press;
			press = false;
			foreach (var s in Scripts()) if (s.gameObject.active && !s.awoken) { s.awoken = true; Send(s, "Awake"); }
			foreach (var s in Scripts()) if (s.gameObject.active && s.enabled && !s.started) { s.started = true; Send(s, "Start"); }
			foreach (var s in Scripts()) if (s.gameObject.active && s.enabled && s.started) Send(s, "Update");
			// FixedUpdate runs once a frame after Update, where Unity runs it before Update at its
			// own fixed step.
			foreach (var s in Scripts()) if (s.gameObject.active && s.enabled && s.started) Send(s, "FixedUpdate");
			foreach (var g in GameObject.all.Where(g => g.active).ToList()) g.rigidbody?.Step();
			if (Input.down)
			{
				// The GUITexture under the mouse that lies nearest the viewer takes the press.
				pressed = GameObject.all.Where(g => g.active && g.guiTexture != null && g.guiTexture.HitTest(Input.mousePosition))
					.OrderBy(g => g.transform.position.z).LastOrDefault();
				SendAll(pressed, "OnMouseDown");
			}
			if (release)
			{
				release = false;
				SendAll(pressed, "OnMouseUp");
				pressed = null;
			}
			Timers();
			Triggers();
			Input.down = false;
			foreach (var o in destroying.ToList()) Remove(o);
			destroying.Clear();
			if (loading != null)
			{
				string name = loading;
				loading = null;
				foreach (var g in GameObject.all.ToList()) Remove(g);
				Application.loadedLevelName = name;
				scenes[name]();
			}
			Time.time = ++frame * Time.deltaTime;
		}

		static List<MonoBehaviour> Scripts() => GameObject.all.Where(g => g.active).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		static void Send(MonoBehaviour script, string message, params object[] args)
		{
			var type = script.GetType();
			if (!methods.TryGetValue((type, message), out var method))
				methods[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try { method?.Invoke(script, method.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e)
			{
				// As the engine does, the error is logged and the frame goes on.
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + type.Name + "." + message + " on " + script.gameObject.name);
			}
		}

		static void SendAll(GameObject target, string message, params object[] args)
		{
			if (target) foreach (var s in target.components.OfType<MonoBehaviour>().ToList()) Send(s, message, args);
		}

		internal static void Schedule(MonoBehaviour owner, float time, float repeat, string method) =>
			timers.Add(new Timer { owner = owner, due = Time.time + time, repeat = repeat, method = method });

		// Runs a coroutine to its next yield; it resumes after its WaitForSeconds, or next frame.
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				timers.Add(new Timer { owner = owner, routine = routine, due = Time.time + Math.Max((routine.Current as WaitForSeconds)?.seconds ?? 0, Time.deltaTime) });
		}

		static void Timers()
		{
			foreach (var t in timers.ToList())
			{
				if (!t.owner) timers.Remove(t);
				else if (t.due <= Time.time)
				{
					if (t.repeat >= 0) t.due += t.repeat; else timers.Remove(t);
					if (t.routine != null) Resume(t.owner, t.routine); else Send(t.owner, t.method);
				}
			}
		}

		// Boxes that begin or stop overlapping send OnTriggerEnter / OnTriggerExit to the scripts of each.
		static void Triggers()
		{
			// Any two boxes count, with no rigidbody or trigger flag needed as Unity requires, and
			// no layer check, so Physics.IgnoreLayerCollision changes nothing here.
			var boxes = GameObject.all.Where(g => g.active).SelectMany(g => g.components.OfType<Collider>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].Overlaps(boxes[j])) now.Add((boxes[i], boxes[j]));
			foreach (var (a, b) in now.Except(touching)) { SendAll(a.gameObject, "OnTriggerEnter", b); SendAll(b.gameObject, "OnTriggerEnter", a); }
			foreach (var (a, b) in touching.Except(now).Where(p => p.Item1 && p.Item2)) { SendAll(a.gameObject, "OnTriggerExit", b); SendAll(b.gameObject, "OnTriggerExit", a); }
			touching = now;
		}

		static void Remove(Object o)
		{
			o.destroyed = true;
			if (o is GameObject g)
			{
				GameObject.all.Remove(g);
				foreach (Transform child in g.transform) Remove(child.gameObject);
				foreach (var c in g.components) c.destroyed = true;
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
		}
	}
}
