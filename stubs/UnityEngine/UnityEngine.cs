// Stand-in for the Unity engine, not Unity: only what belverel's scripts call and a host needs to drive them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2 (a.x + b.x, a.y + b.y);
		public static Vector2 operator * (Vector2 a, float d) => new Vector2 (a.x * d, a.y * d);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static float Distance (Vector2 a, Vector2 b) { float x = a.x - b.x, y = a.y - b.y; return System.MathF.Sqrt (x * x + y * y); }
		public override string ToString () => $"({x:0.##}, {y:0.##})";
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion { public static Quaternion identity; }

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Object {
		/// <summary>
		/// Copies only this one object's components, and only shallowly, so lists are shared and
		/// children and rotation are not copied; Unity clones the whole hierarchy.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject { tag = original.tag };
			foreach (Component c in original.components.Skip (1)) {
				Component k = (Component)c.MemberwiseClone ();
				k.gameObject = copy;
				copy.components.Add (k);
			}
			copy.transform.position = position;
			return copy;
		}
		/// <summary>
		/// Removes the object at once; Unity destroys it only at the end of the current frame.
		/// </summary>
		public static void Destroy (GameObject obj) => SceneManager.objects.Remove (obj);
		public static T FindObjectOfType<T> () => Active<T> ().FirstOrDefault ();
		internal static IEnumerable<T> Active<T> () => SceneManager.objects.Where (g => g.activeSelf).SelectMany (g => g.components).OfType<T> ();
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject () {
			transform = AddComponent<Transform> ();
			SceneManager.objects.Add (this);
		}
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this };
			foreach (FieldInfo f in typeof (T).GetFields ())
				if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition () == typeof (List<>) && f.GetValue (c) == null)
					f.SetValue (c, System.Activator.CreateInstance (f.FieldType));
			components.Add (c);
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component {
		/// <summary>
		/// Position is always in world space, and parent only serves child lookup; in Unity, a
		/// child follows its parent.
		/// </summary>
		public Vector3 position;
		public Transform parent;
		List<Transform> children => SceneManager.objects.Select (g => g.transform).Where (t => t.parent == this).ToList ();
		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];
		public void Translate (Vector3 translation) => position += translation;
	}

	public static class PlayerLoop {
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		public static void Step (float deltaTime) {
			Time.deltaTime = deltaTime;
			Input.Step ();
			List<MonoBehaviour> all = Object.Active<MonoBehaviour> ().ToList ();
			foreach (string m in new[] { "Start", "Update" })
				foreach (MonoBehaviour b in all)
					if (b.gameObject.activeSelf && (m == "Update" ? started.Contains (b) : started.Add (b)))
						b.GetType ().GetMethod (m, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (b, null);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		static bool wasHeld, down, up;
		internal static void Step () {
			down = mouseHeld && !wasHeld;
			up = wasHeld && !mouseHeld;
			wasHeld = mouseHeld;
		}
		public static bool GetMouseButtonDown (int button) => button == 0 && down;
		public static bool GetMouseButtonUp (int button) => button == 0 && up;
	}

	public class Camera : Behaviour {
		public static Camera main => FindObjectOfType<Camera> ();
		/// <summary>
		/// Uses a fixed 100 pixels per world unit, offset by the camera's position; Unity uses the
		/// camera's projection.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) => new Vector3 (transform.position.x + position.x / 100, transform.position.y + position.y / 100, position.z);
	}

	public class Collider2D : Behaviour { public Vector2 size = new Vector2 (1, 1); }

	public struct RaycastHit2D {
		public Collider2D collider { get; internal set; }
	}

	public static class Physics2D {
		public static Collider2D[] OverlapPointAll (Vector2 point) => LinecastAll (point, point).Select (h => h.collider).ToArray ();
		public static RaycastHit2D[] LinecastAll (Vector2 start, Vector2 end) => Object.Active<Collider2D> ().Where (c => {
			float t0 = 0, t1 = 1;
			Vector2 p = c.transform.position;
			return Clip (start.x, end.x, p.x, c.size.x / 2, ref t0, ref t1) && Clip (start.y, end.y, p.y, c.size.y / 2, ref t0, ref t1);
		}).Select (c => new RaycastHit2D { collider = c }).ToArray ();
		static bool Clip (float from, float to, float centre, float half, ref float t0, ref float t1) {
			float d = to - from, lo = centre - half - from, hi = centre + half - from;
			if (d == 0) return lo <= 0 && hi >= 0;
			t0 = System.Math.Max (t0, System.Math.Min (lo / d, hi / d));
			t1 = System.Math.Min (t1, System.Math.Max (lo / d, hi / d));
			return t0 <= t1;
		}
	}

	public class SpriteRenderer : Component { public int sortingOrder; }

	public class Canvas : Behaviour { public int sortingOrder; }

	public class Sprite : Object { }

	public static class Random {
		static System.Random random = new System.Random ();
		/// <summary>
		/// Max is never returned here; Unity's float Range includes it.
		/// </summary>
		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);
	}

	public static class Debug { public static void LogError (object message) => System.Console.Error.WriteLine (message); }

	public static class Application {
		public static bool quitRequested { get; private set; }
		public static void Quit () => quitRequested = true;
	}
}

namespace UnityEngine.SceneManagement {
	public enum LoadSceneMode { Single }

	public static class SceneManager {
		public static List<GameObject> objects = new List<GameObject> ();
		public static object loaded;
		public static void LoadScene (int sceneBuildIndex, LoadSceneMode mode) => Load (sceneBuildIndex);
		public static void LoadScene (string sceneName, LoadSceneMode mode) => Load (sceneName);
		static void Load (object scene) {
			// Clears the scene at once; Unity finishes loading on the next frame.
			objects.Clear ();
			loaded = scene;
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite sprite;
		public Color color;
	}

	public class Text : Behaviour {
		string value = "";
		public string text { get => value; set => this.value = value ?? ""; }
		public Color color;
	}

	public class InputField : Behaviour {
		string value = "";
		public string text { get => value; set => this.value = value ?? ""; }
	}
}
