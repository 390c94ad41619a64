using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine and the game's statics are process-wide, as in Unity: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Plays the host as a player would: commands in, transcript out.</summary>
static class Player
{
	static StringWriter output;

	/// <summary>A fresh start of the host (empty prefs but those given, menu not yet visited, scene 0), then the script.</summary>
	public static string Play (string script, params string[] savedPrefs)
	{
		Console.SetError (TextWriter.Null);
		output = new StringWriter ();
		Console.SetOut (output);
		Host.Start ();
		MyMenu.visit = 1;
		foreach (string key in savedPrefs)
		{
			PlayerPrefs.SetInt (key, 1);
		}
		return More (script);
	}

	/// <summary>More commands in the same run; the transcript of these alone.</summary>
	public static string More (string script)
	{
		int from = output.GetStringBuilder ().Length;
		foreach (string line in script.Split ('\n'))
		{
			if (!Engine.quit)
			{
				Host.Do (line);
			}
		}
		string transcript = output.ToString ().Substring (from);
		Assert.DoesNotContain ("error:", transcript);
		return transcript;
	}

	public static GameObject Object (string name)
	{
		return Engine.objects.Find (o => o.name == name);
	}

	public const string Miss = "tap\nframes\ntrigger MyShootCalculator\ntrigger MissedCount\nframes 20\n";

	/// <summary>A shot through the shot line and the goal into the zone; the shot is over after it.</summary>
	public static string Goal (string zone)
	{
		return "tap\nframes\ntrigger MyShootCalculator\ntrigger MyNewFootbalScript\ntrigger " + zone + "\nframes 20\n";
	}

	public static int Count (string transcript, string line)
	{
		return transcript.Split ('\n').Count (l => l == line);
	}

	public const string ToModes = "click 1\nframes\n";
	public const string ToMenu = ToModes + "key escape\nframes\nframes\n";
	/// <summary>From the title through the mode button to the flag picker's Play.</summary>
	public static string ToRound (string modeButton)
	{
		return ToModes + "press " + modeButton + "\nclick 83\nframes\n";
	}
}
