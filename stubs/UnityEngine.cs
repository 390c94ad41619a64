// Stand-in for the UnityEngine API (not Unity): only the members that the scripts in src/ call,
// doing the plain work behind them. No rendering, no physics; Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// This stub gives true for any non-null reference. Unity's operator also gives false for
		/// an object that has been destroyed.
		/// </summary>
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public readonly List<Component> components = new List<Component> ();
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : class
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.tag == tag);
		}

		public void SetActive (bool value)
		{
			if (activeSelf == value)
			{
				return;
			}
			activeSelf = value;
			if (Engine.building || !Engine.objects.Contains (this))
			{
				return;
			}
			if (value)
			{
				Activate ();
				return;
			}
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ())
			{
				Engine.Stop (b);
				if (b.enabled)
				{
					Engine.Send (b, "OnDisable");
				}
			}
		}

		/// <summary>Awake the first time the object is active in the scene, then OnEnable.</summary>
		internal void Activate ()
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ())
			{
				if (!b.awoken)
				{
					b.awoken = true;
					Engine.Send (b, "Awake");
				}
				if (b.enabled && activeSelf)
				{
					Engine.Send (b, "OnEnable");
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Start (this, routine);
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)GetType ().GetMethod (methodName, System.Reflection.BindingFlags.Instance
				| System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke (this, null));
		}

		public void StopAllCoroutines ()
		{
			Engine.Stop (this);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class RectTransform : Transform
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public static readonly Vector3 zero = new Vector3 (0, 0, 0);

		public Vector3 normalized
		{
			get { float d = Distance (this, zero); return d == 0 ? zero : this * (1 / d); }
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float d = Distance (current, target);
			if (d <= maxDistanceDelta || d == 0)
			{
				return target;
			}
			float t = maxDistanceDelta / d;
			return new Vector3 (current.x + (target.x - current.x) * t, current.y + (target.y - current.y) * t, current.z + (target.z - current.z) * t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color white = new Color (1, 1, 1, 1);

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Sin (float f)
		{
			return (float)Math.Sin (f);
		}

		public static float Cos (float f)
		{
			return (float)Math.Cos (f);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// This stub fixes the screen at 800 by 480, where Unity reports the actual screen size, so
		/// every GUI rectangle is sized from these numbers.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Time
	{
		/// <summary>
		/// This stub always returns 0.1 s, where Unity reports each frame's own duration.
		/// </summary>
		public static float deltaTime { get { return 0.1f; } }
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return key == KeyCode.Escape && Engine.escape;
		}

		public static bool GetKeyDown (string name)
		{
			return name == "escape" && Engine.escape;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && Engine.mouse0;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// This stub keeps prefs in memory only, and Engine.Reset empties them. Unity saves prefs
		/// between runs. Only ints are kept here.
		/// </summary>
		internal static readonly SortedDictionary<string, int> prefs = new SortedDictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return prefs.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			prefs [key] = value;
		}
	}

	public static class Application
	{
		public static string loadedLevelName
		{
			get { return Engine.scenes [Engine.sceneIndex]; }
		}

		public static void LoadLevel (int index)
		{
			Engine.pendingLoad = index;
		}

		public static void LoadLevel (string name)
		{
			Engine.pendingLoad = name;
		}

		/// <summary>
		/// This stub only prints the URL, where Unity opens it.
		/// </summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine ("open: " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	/// <summary>Records each call with its style's index; a click set by the host presses a Button.</summary>
	public static class GUI
	{
		static void Draw (string kind, string text, GUIStyle style)
		{
			Engine.drawn.Add (kind + " " + style.name + (string.IsNullOrEmpty (text) ? string.Empty : " \"" + text + "\""));
		}

		public static void Box (Rect position, string text, GUIStyle style)
		{
			Draw ("box", text, style);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Draw ("label", text, style);
		}

		/// <summary>
		/// This stub ignores the position. The button counts as pressed when the host's pending
		/// click equals its style's name, and the click is then consumed, so a later button with
		/// the same style in that frame returns false. Unity instead tests the pointer against the
		/// rectangle.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Draw ("button", text, style);
			if (Engine.click != style.name)
			{
				return false;
			}
			Engine.click = null;
			return true;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip)
		{
			if (!AudioListener.pause)
			{
				Console.WriteLine ("sound: " + clip.name);
			}
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Resources
	{
		/// <summary>An AudioClip named after Resources/&lt;path&gt;.* beside the program, else null.</summary>
		public static Object Load (string path, Type systemTypeInstance)
		{
			string dir = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			if (!Directory.Exists (dir) || Directory.GetFiles (dir, Path.GetFileName (path) + ".*").Length == 0)
			{
				return null;
			}
			return new AudioClip { name = Path.GetFileName (path) };
		}
	}

	/// <summary>No physics: a force becomes velocity at once, and the velocity is kept.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce (Vector3 force)
		{
			velocity = new Vector3 (velocity.x + force.x, velocity.y + force.y, velocity.z + force.z);
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
	}

	public class Texture : Object
	{
	}

	public class Animator : Component
	{
		public readonly SortedDictionary<string, bool> flags = new SortedDictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			flags [name] = value;
		}
	}

	public class LineRenderer : Component
	{
		Vector3[] points = new Vector3[0];

		public int positionCount
		{
			get { return points.Length; }
		}

		public void SetVertexCount (int count)
		{
			Array.Resize (ref points, count);
		}

		public void SetPosition (int index, Vector3 position)
		{
			points [index] = position;
		}

		public Vector3 GetPosition (int index)
		{
			return points [index];
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = string.Empty;
	}

	public class Image : Component
	{
		public Color color = Color.white;
	}

	/// <summary>The host wires onClick as a scene's OnClick list does.</summary>
	public class Button : Component
	{
		public bool interactable = true;
		public readonly List<Action> onClick = new List<Action> ();
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex)
		{
			Engine.pendingLoad = sceneBuildIndex;
		}

		public static void LoadScene (string sceneName)
		{
			Engine.pendingLoad = sceneName;
		}

		public static Scene GetActiveScene ()
		{
			return new Scene { name = Application.loadedLevelName };
		}
	}
}
