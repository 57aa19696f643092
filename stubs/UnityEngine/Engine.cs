// Stand-in for the Unity engine, not Unity: what the game's scripts call, and Engine.Frame, with which
// the host plays frames. No rendering, physics or sound: what a device would do is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();

		// One frame: Start once before a behaviour's first Update, Update, the coroutines whose wait is over, LateUpdate.
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			Coroutine[] waiting = coroutines.ToArray();
			Call("Start", false);
			Call("Update", true);
			foreach (Coroutine c in waiting) {
				if (!c.owner.Alive()) {
					coroutines.Remove(c);
				} else if ((c.wait -= deltaTime) <= 0) {
					coroutines.Remove(c);
					c.owner.StartCoroutine(c.routine);
				}
			}
			Call("LateUpdate", true);
			Input.keyDown = KeyCode.None;
		}

		static void Call (string method, bool started) {
			foreach (GameObject g in scene.ToArray()) {
				foreach (Component c in g.components.ToArray()) {
					if (c is MonoBehaviour b && b.enabled && b.started == started && b.Alive()) {
						b.started = true;
						b.Call(method);
					}
				}
			}
		}
	}

	class Coroutine {
		public MonoBehaviour owner;
		public IEnumerator routine;
		public float wait;
	}

	public class Object {
		public string name;

		public static Object Instantiate (Object original) {
			GameObject g = (GameObject)original, copy = new GameObject(g.name + "(Clone)") { tag = g.tag };
			copy.transform.position = g.transform.position;
			foreach (Component c in g.components) {
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				if (k is MonoBehaviour b) b.started = false;
				copy.components.Add(k);
			}
			return copy;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Removes at once, unlike Unity, which destroys only after the current frame's updates.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject g) Engine.scene.Remove(g);
			else if (obj is Component c) c.gameObject.components.Remove(c);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal List<Component> components = new List<Component>();
		public GameObject gameObject => this;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.scene.Add(this);
		}

		public void SetActive (bool value) => activeSelf = value;

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component => components.Find(c => c is T) as T;

		/// <summary>
		/// Unlike Unity, this reaches inactive objects and every component type, and a missing
		/// method is skipped silently where Unity by default logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components.ToArray()) c.Call(methodName, value);
		}

		public static GameObject FindWithTag (string tag) => FindGameObjectWithTag(tag);
		/// <summary>
		/// An undefined tag gives null here, where Unity throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) => Engine.scene.Find(g => g.activeSelf && g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag (string tag) => Engine.scene.FindAll(g => g.activeSelf && g.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();
		internal bool Alive () => gameObject.activeSelf && Engine.scene.Contains(gameObject) && gameObject.components.Contains(this);

		internal void Call (string method, object value = null) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			m?.Invoke(this, m.GetParameters().Length > 0 ? new[] { value } : null);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext()) Engine.coroutines.Add(new Coroutine { owner = this, routine = routine, wait = (routine.Current as WaitForSeconds)?.seconds ?? 0 });
		}

		public static void print (object message) => Debug.Log(message);
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		List<Transform> children = new List<Transform>();
		public int childCount => children.Count;
		public Transform GetChild (int index) => children[index];
		/// <summary>
		/// Only appends to the new parent's list; unlike Unity, an old parent keeps the child too.
		/// </summary>
		public void SetParent (Transform parent) => parent.children.Add(this);
		public void Translate (Vector3 translation) => position += translation;
		public void Rotate (Vector3 axis, float angle) => rotation.eulerAngles += axis * angle;
	}

	/// <summary>
	/// Record equality is exact, while Unity's Vector3 == counts vectors under 1e-5 apart as equal.
	/// </summary>
	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 back => new Vector3(0, 0, -1);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public record struct Vector2 (float x, float y) {
		public static implicit operator Vector3 (Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public record struct Quaternion (Vector3 eulerAngles);

	public record struct Rect (float width);

	public record struct Color (float r, float g, float b, float a = 1) {
		public override string ToString () => FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static float Range (float min, float max) => min + (float)random.NextDouble() * (max - min);
		public static int Range (int min, int max) => random.Next(min, max);
	}

	public enum KeyCode { None, Space }

	// Set by the host; keyDown lasts one frame.
	public static class Input {
		public static Vector3 mousePosition;
		public static bool anyKey;
		public static KeyCode keyDown;
		public static bool GetKeyDown (KeyCode key) => key == keyDown;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine(message);
	}

	public static class Application {
		public static int loadedLevel { get; private set; }

		/// <summary>
		/// Clears the scene at once and creates nothing; Unity switches on the next frame and loads
		/// the level's objects.
		/// </summary>
		public static void LoadLevel (int index) {
			Engine.scene.Clear();
			loadedLevel = index;
			Debug.Log("level " + index + " loaded");
		}

		public static AsyncOperation LoadLevelAsync (int index) {
			LoadLevel(index);
			return new AsyncOperation();
		}
	}

	public class AsyncOperation {
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) => Debug.Log("play " + clip.name);
	}

	public class Camera : Behaviour {
		public Rect pixelRect;
		public static Camera main => GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
		/// <summary>
		/// Returns the screen point unchanged; Unity maps it into world space through the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) => position;
	}

	public class SpriteRenderer : Component {
		public Color color;
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public void SetBool (string name, bool value) => parameters[name] = value;
		/// <summary>
		/// Stays true, since no state machine consumes it as Unity's transitions do.
		/// </summary>
		public void SetTrigger (string name) => parameters[name] = true;
		public bool GetBool (string name) => parameters.GetValueOrDefault(name);
	}

	public class Rigidbody2D : Component {
		public bool isKinematic;
		public Vector3 velocity;
		// one physics step (0.02 s) on a mass of 1
		public void AddForce (Vector2 force) => velocity += (Vector3)force * 0.02f;
	}

	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class RequireComponent : Attribute {
		/// <summary>
		/// Ignored: Unity adds the named component when this behaviour is added.
		/// </summary>
		public RequireComponent (Type type) { }
	}
}

namespace UnityEngine.Advertisements {

	// Stand-in for the Unity Ads service.
	public static class Advertisement {
		static bool initialized;
		public static void Initialize (string appId, bool testMode) => initialized = true;
		public static bool isReady () => initialized;
		public static void Show () => Debug.Log("ad shown");
	}
}
