// Stand-in for the Unity engine (UnityEngine), not the engine itself: only the members that the
// game's scripts and the example call, doing the engine's work for them. Engine runs the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Unlike Unity, which copies the original with all its components, this copy gets only the
		/// name plus "(Clone)", the tag, position and rotation, and becomes a root.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject (original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.roots.Add (copy);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();
		/// <summary>Deactivating stops the coroutines of this object and its children.</summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
			if (!value)
				foreach (var behaviour in Tree ().SelectMany (g => g.components.OfType<MonoBehaviour> ()))
					behaviour.StopAllCoroutines ();
		}
		internal IEnumerable<GameObject> Tree () => transform.children.ToList ().SelectMany (c => c.gameObject.Tree ()).Prepend (this);
		public static GameObject Find (string name) => Engine.Active ().FirstOrDefault (g => g.name == name);
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		Transform up;
		internal List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return up; }
			set { up?.children.Remove (this); up = value; value?.children.Add (this); }
		}
		/// <summary>
		/// Matches direct children by name only; Unity also accepts a path with slashes.
		/// </summary>
		public Transform Find (string name) => children.FirstOrDefault (c => c.gameObject.name == name);
		public Transform GetChild (int index) => children [index];
	}

	public class MonoBehaviour : Component {
		internal bool started;
		// Each running coroutine and the scaled time at which it goes on.
		Dictionary<IEnumerator, double> routines = new Dictionary<IEnumerator, double> ();

		public static void print (object message) => Console.WriteLine (message);
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines [routine] = Until (routine.Current);
		}
		public void StopAllCoroutines () => routines.Clear ();
		/// <summary>
		/// Any yield but WaitForSeconds waits zero, so a null yield resumes at the next Step,
		/// possibly later in the same frame, where Unity waits for the next frame.
		/// </summary>
		static double Until (object wait) => Engine.time + ((wait as WaitForSeconds)?.seconds ?? 0);
		internal void Step ()
		{
			foreach (var routine in routines.Keys.ToList ())
				if (routines.TryGetValue (routine, out var until) && until <= Engine.time + 1e-6) {
					if (!routine.MoveNext ())
						routines.Remove (routine);
					else if (routines.ContainsKey (routine))
						routines [routine] = Until (routine.Current);
				}
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>The engine's own loop, which the example drives.</summary>
	public static class Engine {
		public static float frameTime = 1f / 60;
		public static List<GameObject> roots = new List<GameObject> ();
		/// <summary>Builds a scene by name when it loads; Unity reads scene files instead.</summary>
		public static Action<string> build;
		internal static double time;
		internal static string pending;

		public static IEnumerable<GameObject> Active () => roots.ToList ().SelectMany (r => r.Tree ()).Where (g => g.activeInHierarchy);
		public static IEnumerable<MonoBehaviour> Behaviours () => Active ().SelectMany (g => g.components.OfType<MonoBehaviour> ());
		/// <summary>Calls an engine message, such as Start, by name on a script, as Unity does.</summary>
		public static void Send (MonoBehaviour behaviour, string message, params object [] args) =>
			behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (behaviour, args);

		public static void Frame ()
		{
			Load ();
			time += Time.deltaTime;
			var live = Behaviours ().ToList ();
			IEnumerable<MonoBehaviour> Live () => live.Where (b => b.gameObject.activeInHierarchy);
			foreach (var b in Live ().Where (b => !b.started)) {
				b.started = true;
				Send (b, "Start");
			}
			foreach (var b in Live ()) Send (b, "Update");
			foreach (var b in Live ()) b.Step ();
			foreach (var b in Live ()) Send (b, "LateUpdate");
			Load ();
		}
		static void Load ()
		{
			if (pending == null)
				return;
			roots.Clear ();
			Application.loadedLevelName = pending;
			pending = null;
			build (Application.loadedLevelName);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
	}

	public struct Quaternion { }

	public class Sprite : Object { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public bool enabled = true;
	}

	public class AudioSource : Component {
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true once set, unlike Unity, where it turns false when the clip ends.
		/// </summary>
		public void Play () => isPlaying = true;
	}

	/// <summary>
	/// No physics runs here, so position changes only when code sets it, unlike Unity.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 position;
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	/// <summary>An orthographic camera over a portrait screen of pixelWidth by pixelHeight.</summary>
	public class Camera : Component {
		public float orthographicSize = 5;
		public int pixelWidth = 1080, pixelHeight = 1920;

		public static Camera main => Engine.Active ().FirstOrDefault (g => g.tag == "MainCamera")?.GetComponent<Camera> ();
		public Vector3 ScreenToWorldPoint (Vector3 point)
		{
			float unit = 2 * orthographicSize / pixelHeight;
			var at = transform.position;
			return new Vector3 (at.x + (point.x - pixelWidth / 2f) * unit, at.y + (point.y - pixelHeight / 2f) * unit, at.z + point.z);
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static Vector3 mousePosition;
		/// <summary>The key that went down this frame, if any.</summary>
		public static KeyCode? keyDown;
		public static bool GetKeyDown (KeyCode key) => keyDown == key;
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// A fixed step of frameTime times timeScale, where Unity measures each frame's real
		/// duration.
		/// </summary>
		public static float deltaTime => Engine.frameTime * timeScale;
	}

	/// <summary>Saved as key=value lines in the file at path, so values outlast a restart.</summary>
	public static class PlayerPrefs {
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		public static string path {
			get { return file; }
			set { file = value; values = null; }
		}
		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int> ();
					if (File.Exists (file))
						foreach (var line in File.ReadAllLines (file))
							values [line.Substring (0, line.LastIndexOf ('='))] = int.Parse (line.Substring (line.LastIndexOf ('=') + 1));
				}
				return values;
			}
		}
		public static int GetInt (string key, int defaultValue = 0) => Values.TryGetValue (key, out var value) ? value : defaultValue;
		public static void SetInt (string key, int value) => Values [key] = value;
		public static void Save () => File.WriteAllLines (file, Values.Select (p => p.Key + "=" + p.Value));
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Application {
		public static string loadedLevelName;
		/// <summary>The last URL opened.</summary>
		public static string url;
		public static bool quit;

		public static void OpenURL (string address)
		{
			Console.WriteLine ("Open " + address);
			url = address;
		}
		/// <summary>
		/// Only sets the flag Program.Main checks; Unity would close the application.
		/// </summary>
		public static void Quit () => quit = true;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
		public static void LogError (object message) => Console.WriteLine ("Error: " + message);
	}
}
