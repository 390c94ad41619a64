// Stand-in for the Unity player loop (not Unity): it holds the loaded scene's objects, sends the
// messages that Unity sends by reflection, runs coroutines and loads scenes at the end of a frame.
// No rendering, no physics. The host (example/) builds each scene and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static string[] scenes = new string[0];
		public static Action<string> buildScene;
		public static List<GameObject> objects = new List<GameObject> ();
		public static double time;
		public static int sceneIndex;
		public static bool quit;
		public static readonly List<string> drawn = new List<string> ();
		internal static bool building;
		internal static object pendingLoad;
		internal static string click;
		internal static bool escape, mouse0;
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();

		class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double resume;
		}

		/// <summary>A fresh start: no prefs, no pending input, scene 0 loaded.</summary>
		public static void Reset ()
		{
			PlayerPrefs.prefs.Clear ();
			AudioListener.pause = false;
			quit = false;
			time = 0;
			click = null;
			escape = mouse0 = false;
			Load (0);
		}

		public static IEnumerable<MonoBehaviour> Live ()
		{
			return objects.ToList ().SelectMany (o => o.components.OfType<MonoBehaviour> ().ToList ())
				.Where (b => b.gameObject.activeSelf && b.enabled && objects.Contains (b.gameObject));
		}

		public static void Frame ()
		{
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Live ())
			{
				if (!b.started)
				{
					b.started = true;
					Send (b, "Start");
				}
			}
			foreach (MonoBehaviour b in Live ())
			{
				Send (b, "Update");
			}
			foreach (Coroutine c in coroutines.ToList ())
			{
				if (coroutines.Contains (c) && time >= c.resume - 0.0001)
				{
					Step (c);
				}
			}
			drawn.Clear ();
			foreach (MonoBehaviour b in Live ())
			{
				Send (b, "OnGUI");
			}
			click = null;
			escape = mouse0 = false;
			if (pendingLoad != null)
			{
				object scene = pendingLoad;
				pendingLoad = null;
				Load (scene);
			}
		}

		public static void Load (object scene)
		{
			int index = scene is int ? (int)scene : Array.IndexOf (scenes, scene);
			if (index < 0 || index >= scenes.Length)
			{
				Console.Error.WriteLine ("Scene '" + scene + "' couldn't be loaded: it is not in the build settings");
				return;
			}
			objects.Clear ();
			coroutines.Clear ();
			drawn.Clear ();
			sceneIndex = index;
			building = true;
			buildScene (scenes [index]);
			building = false;
			Console.WriteLine ("scene: " + scenes [index]);
			foreach (GameObject o in objects.ToList ())
			{
				if (o.activeSelf)
				{
					o.Activate ();
				}
			}
		}

		/// <summary>Sends a message as Unity does: to a method of that name, private ones too.</summary>
		public static void Send (MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters ().Length != args.Length)
			{
				return;
			}
			try
			{
				m.Invoke (b, args);
			}
			catch (TargetInvocationException e)
			{
				Report (e.InnerException, b.GetType ().Name + "." + message);
			}
		}

		/// <summary>Unity logs an exception that a script throws and goes on with the frame.</summary>
		public static void Report (Exception e, string where)
		{
			Console.WriteLine ("error: " + e.GetType ().Name + " in " + where + ": " + e.Message);
		}

		internal static void Start (MonoBehaviour owner, IEnumerator routine)
		{
			Step (new Coroutine { owner = owner, routine = routine });
		}

		static void Step (Coroutine c)
		{
			coroutines.Remove (c);
			bool more;
			try
			{
				more = c.routine.MoveNext ();
			}
			catch (Exception e)
			{
				Report (e, c.owner.GetType ().Name + " coroutine");
				return;
			}
			if (more)
			{
				WaitForSeconds wait = c.routine.Current as WaitForSeconds;
				c.resume = time + (wait != null ? wait.seconds : Time.deltaTime);
				coroutines.Add (c);
			}
		}

		internal static void Stop (MonoBehaviour owner)
		{
			coroutines.RemoveAll (c => c.owner == owner);
		}
	}
}
