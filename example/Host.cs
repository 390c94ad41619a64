// The host: plays the Unity player's part. It builds each scene in code (Scenes.cs), runs frames
// of 0.1 s and takes a player's input as commands on standard input, one a line.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static void Main ()
	{
		Run (Console.In);
	}

	/// <summary>A fresh start, then each command until the input ends or the game quits.</summary>
	public static void Run (TextReader input)
	{
		Start ();
		string line;
		while (!Engine.quit && (line = input.ReadLine ()) != null)
		{
			Do (line);
		}
	}

	public static void Start ()
	{
		Engine.scenes = Scenes.names;
		Engine.buildScene = Scenes.Build;
		Engine.Reset ();
	}

	/// <summary>Runs one command; a trailing number repeats it.</summary>
	public static void Do (string line)
	{
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		int takes = new[] { "frames", "tap", "show", "prefs" }.Contains (words [0]) ? 1 : 2;
		int times = 1;
		if (words.Length > takes && !int.TryParse (words [words.Length - 1], out times))
		{
			times = 1;
		}
		string arg = words.Length > 1 ? words [1] : string.Empty;
		for (int i = 0; i < times && !Engine.quit; i++)
		{
			Once (words [0], arg);
		}
	}

	static void Once (string command, string arg)
	{
		switch (command)
		{
		case "frames":
			Engine.Frame ();
			break;
		case "key":
			Next (Engine.escape);
			Engine.escape = arg == "escape";
			break;
		case "tap":
			Next (Engine.mouse0);
			Engine.mouse0 = true;
			break;
		case "click":
			Next (Engine.click != null);
			Engine.click = arg;
			break;
		case "press":
			Press (arg);
			Engine.Frame ();
			break;
		case "trigger":
			Trigger (arg);
			Engine.Frame ();
			break;
		case "show":
			Engine.drawn.ForEach (Console.WriteLine);
			foreach (GameObject o in Engine.objects.Where (o => o.activeSelf))
			{
				Console.WriteLine (Describe (o));
			}
			break;
		case "prefs":
			foreach (var pref in PlayerPrefs.prefs)
			{
				Console.WriteLine ("pref " + pref.Key + " = " + pref.Value);
			}
			break;
		default:
			Console.WriteLine ("unknown command: " + command);
			break;
		}
	}

	/// <summary>Input already waiting for the next frame gets that frame before more is given.</summary>
	static void Next (bool waiting)
	{
		if (waiting)
		{
			Engine.Frame ();
		}
	}

	static string Describe (GameObject o)
	{
		string s = "object " + o.name;
		Text text = o.GetComponent<Text> ();
		Image image = o.GetComponent<Image> ();
		Button button = o.GetComponent<Button> ();
		Animator animator = o.GetComponent<Animator> ();
		s += text ? " text \"" + text.text + "\"" : string.Empty;
		s += image ? " alpha " + image.color.a : string.Empty;
		s += button ? " interactable " + button.interactable : string.Empty;
		foreach (var flag in animator ? animator.flags : Enumerable.Empty<System.Collections.Generic.KeyValuePair<string, bool>> ())
		{
			s += " " + flag.Key + " " + flag.Value;
		}
		return s;
	}

	static void Press (string name)
	{
		GameObject o = Engine.objects.FirstOrDefault (g => g.name == name);
		Button button = o ? o.GetComponent<Button> () : null;
		if (!button)
		{
			Console.WriteLine ("no button " + name);
		}
		else if (!o.activeSelf)
		{
			Console.WriteLine (name + " is not active");
		}
		else if (!button.interactable)
		{
			Console.WriteLine (name + " is not interactable");
		}
		else
		{
			foreach (Action handler in button.onClick)
			{
				try
				{
					handler ();
				}
				catch (Exception e)
				{
					Engine.Report (e, name + " OnClick");
				}
			}
		}
	}

	/// <summary>The ball enters the trigger of the object holding a component of that class.</summary>
	static void Trigger (string component)
	{
		GameObject o = Engine.objects.FirstOrDefault (g => g.components.Any (c => c.GetType ().Name == component));
		Collider ball = Engine.objects.Select (g => g.GetComponent<Collider> ()).FirstOrDefault (c => c);
		if (!o || !ball)
		{
			Console.WriteLine ("no " + (o ? "ball" : component) + " here");
		}
		else if (!o.activeSelf)
		{
			Console.WriteLine (component + " is not active");
		}
		else
		{
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().Where (b => b.enabled).ToList ())
			{
				Engine.Send (b, "OnTriggerEnter", ball);
			}
		}
	}
}
