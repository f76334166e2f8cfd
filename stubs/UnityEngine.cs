// Stand-in for the Unity engine, which can't be had here: only the members that the scripts in
// src/ call, plus Engine, the Unity player's part (frames, clicks, touches). Not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Unlike Unity, this class does not overload ==, so a destroyed object still compares unequal
	/// to null; Engine checks the destroyed flag instead.
	/// </summary>
	public class Object {
		string objectName;
		internal bool destroyed;
		internal bool kept;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Unity delays the actual destruction to the end of the frame; here the object leaves the
		/// scene, and so Find, at once.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject go = obj as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform) Destroy(child.gameObject);
				foreach (Component c in go.components) c.destroyed = true;
				go.transform.parent = null;
				Engine.scene.Remove(go);
			}
			else if (obj is Component) ((Component)obj).gameObject.components.Remove((Component)obj);
			if (obj != null) obj.destroyed = true;
		}
		public static void DontDestroyOnLoad(Object obj) {
			if (obj != null) obj.kept = true;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only sets the flag: unlike Unity, no OnEnable or OnDisable is sent.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) if (c is T) return (T)c;
			return null;
		}
		public static GameObject Find(string name) {
			foreach (GameObject go in Engine.scene) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.scene.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		/// <summary>
		/// Returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			Engine.Resume(this, routine);
		}
		public void Invoke(string methodName, float time) {
			Engine.pending.Add(new Engine.Pending { owner = this, due = Time.time + time, action = () => Engine.Send(this, methodName) });
		}
	}

	public class Transform : Component, IEnumerable {
		Transform parentTransform;
		List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (parentTransform != null) parentTransform.children.Add(this);
			}
		}
		public Transform FindChild(string name) {
			return children.Find(t => t.name == name);
		}
		public IEnumerator GetEnumerator() {
			return new List<Transform>(children).GetEnumerator();
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Animator : Behaviour {
		// The state that Play was last given, where a caller can read it.
		public string state;
		public void Play(string stateName) { state = stateName; }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
	}

	public class Collider2D : Behaviour { }

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float time { get { return Engine.frames * deltaTime; } }
		/// <summary>
		/// Fixed at 0.02 s, unlike Unity, where it varies from frame to frame; Time.time is
		/// therefore frames times 0.02.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Application {
		public static string loadedLevelName;

		// Scenes are not written: loading one only clears the old scene, which the caller then builds.
		public static void LoadLevel(string name) {
			foreach (GameObject go in Engine.scene.ToArray())
				if (go.transform.parent == null && !go.kept) Object.Destroy(go);
			loadedLevelName = name;
		}
	}

	// The Unity player's part, which no script calls: frames, clicks and touches.
	public static class Engine {
		internal class Pending {
			public MonoBehaviour owner;
			public float due;
			public Action action;
		}
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Pending> pending = new List<Pending>();
		internal static int frames;

		public static void Reset() {
			scene.Clear();
			pending.Clear();
			frames = 0;
			Application.loadedLevelName = null;
		}

		// Frames of 0.02 s until that much time has passed, at least one.
		public static void Step(float seconds) {
			int n = Math.Max(1, (int)Math.Ceiling(seconds / Time.deltaTime - 0.001f));
			for (int i = 0; i < n; i++) {
				frames++;
				List<MonoBehaviour> live = new List<MonoBehaviour>();
				foreach (GameObject go in scene.ToArray())
					if (go.activeInHierarchy)
						foreach (Component c in go.components.ToArray())
							if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) live.Add((MonoBehaviour)c);
				foreach (MonoBehaviour b in live)
					if (!b.started && !b.destroyed) { b.started = true; Send(b, "Start"); }
				foreach (MonoBehaviour b in live)
					if (!b.destroyed && b.gameObject.activeInHierarchy) Send(b, "Update");
				foreach (Pending p in pending.ToArray())
					if (p.due <= Time.time + 0.001f) {
						pending.Remove(p);
						if (!p.owner.destroyed) p.action();
					}
			}
		}

		// OnMouseDown, while the object is active and has an enabled Collider2D.
		public static void Click(GameObject go) {
			if (Hit(go)) SendAll(go, "OnMouseDown");
		}

		// OnTriggerEnter2D to each side, with the other side's Collider2D.
		public static void Touch(GameObject a, GameObject b) {
			if (!Hit(a) || !Hit(b)) return;
			SendAll(a, "OnTriggerEnter2D", b.GetComponent<Collider2D>());
			SendAll(b, "OnTriggerEnter2D", a.GetComponent<Collider2D>());
		}

		static bool Hit(GameObject go) {
			Collider2D c = go.GetComponent<Collider2D>();
			return go.activeInHierarchy && c != null && c.enabled;
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine) {
			if (!routine.MoveNext()) return;
			WaitForSeconds w = routine.Current as WaitForSeconds;
			float due = Time.time + (w != null ? w.seconds : Time.deltaTime);
			pending.Add(new Pending { owner = owner, due = due, action = () => Resume(owner, routine) });
		}

		static void SendAll(GameObject go, string message, params object[] args) {
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour) Send(c, message, args);
		}

		internal static void Send(Component c, string message, params object[] args) {
			MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.GetParameters().Length == args.Length)
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
