/*
 * Walks the title, main menu, mode scene, flag picker and round overlay through host commands,
 * checking printed scenes, drawn GUI calls, object states and prefs. It also reads components
 * straight from the scene objects to test the overlay's typing and blinking, the mover's patrol
 * and the song timer's circle.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Player;

/// <summary>Title, main menu, mode choice and flag picker, through the host's scenes.</summary>
public class MenuTests
{
	[Fact]
	public void TitlePlayOpensTheModeScene ()
	{
		Assert.Contains ("scene: ModeScene", Play (ToModes));
	}

	[Fact]
	public void TitleExitPanelClosesOnItsSecondButtonAndQuitsOnItsFirst ()
	{
		// Escape opens the exit panel. Its button 24 closes it and the title's button 1 is drawn
		// again, while button 23 quits and is the last output.
		string closed = Play ("key escape\nframes\nclick 24\nframes 2\nshow");
		Assert.Contains ("button 1", closed);
		Assert.DoesNotContain ("button 23", closed);
		string quit = More ("key escape\nframes\nclick 23\nframes\nshow");
		Assert.EndsWith ("quit", quit.Trim ());
	}

	[Fact]
	public void MainMenuSwitchesSoundOpensLinksAndRaisesTheExitFlag ()
	{
		string off = Play (ToMenu + "press on\nshow\nprefs");
		Assert.True (AudioListener.pause);
		Assert.Contains ("object offf", off);
		Assert.DoesNotContain ("object on ", off);
		Assert.Contains ("pref SoundOn = 0", off);
		string on = More ("press offf\nshow");
		Assert.False (AudioListener.pause);
		Assert.Contains ("object on ", on);
		Assert.DoesNotContain ("object offf", on);
		Assert.Contains ("open: https://www.facebook.com/example.studio", More ("press fb"));
		Assert.Contains ("object Panel2 exit True", More ("key escape\nframes\nshow"));
		Assert.Contains ("object Panel2 exit False", More ("press no\nshow"));
	}

	[Fact]
	public void ModeButtonsFollowTheUnlocksAndAModeShowsLoadingThenTheFlagPicker ()
	{
		// With no unlock prefs, all three locked modes are non-interactable, and the host refuses
		// to press ar.
		string locked = Play (ToModes + "frames\nshow\npress ar");
		Assert.Contains ("object ar interactable False", locked);
		Assert.Contains ("object do interactable False", locked);
		Assert.Contains ("object tim interactable False", locked);
		Assert.Contains ("ar is not interactable", locked);
		// Prefs set while the mode scene is open show on the next frame. timergame stays unset, so
		// tim stays locked.
		PlayerPrefs.SetInt ("araceunlock", 1);
		PlayerPrefs.SetInt ("dontmiss", 1);
		string open = More ("frames\nshow");
		Assert.Contains ("object ar interactable True", open);
		Assert.Contains ("object do interactable True", open);
		Assert.Contains ("object tim interactable False", open);
		GameObject loading = Object ("loading");
		Assert.Contains ("scene: countryselect", More ("press do"));
		Assert.True (loading.activeSelf);
	}

	[Fact]
	public void FlagPickerStepsThroughItsNamesStopsAtTheEndsAndKeepsTheChoice ()
	{
		string last = Play (ToModes + "press ch\nclick 41 39\nframes\nshow\nprefs");
		Assert.Contains ("label 82 \"USA\"", last);
		Assert.Contains ("pref country = 39", last);
		// 39 steps back from 39 would reach 0. The saved 1 shows the picker stops at its first
		// name.
		string first = More ("click 40 39\nframes\nshow\nprefs");
		Assert.Contains ("label 82 \"Brazil\"", first);
		Assert.Contains ("pref country = 1", first);
		// The choice made by four steps is still shown after leaving with escape and picking the
		// challenge again.
		string kept = More ("click 41 4\nframes\nkey escape\nframes\npress ch\nframes\nshow");
		Assert.Contains ("label 82 \"Argentina\"", kept);
		// Play from the picker starts the challenge round and saves its starting prefs.
		string play = More ("click 83\nframes\nprefs");
		Assert.Contains ("scene: 1.Shoot", play);
		Assert.Contains ("pref Level = 1", play);
		Assert.Contains ("pref TargetScore = 150", play);
		Assert.Contains ("pref ar = 0", play);
	}

	[Fact]
	public void EscapeOnTheChallengeOpensTheTitle ()
	{
		Assert.EndsWith ("scene: StartScene", Play (ToRound ("ch") + "key escape\nframes").Trim ());
	}

	[Fact]
	public void OverlayTypesItsTextAndBlinksEveryHalfSecond ()
	{
		Play (ToRound ("ch"));
		Text text = Object ("overlay").GetComponent<Text> ();
		Image image = Object ("overlay").GetComponent<Image> ();
		Assert.Equal ("T", text.text);
		List<float> alphas = new List<float> ();
		for (int i = 0; i < 10; i++)
		{
			More ("frames");
			alphas.Add (image.color.a);
		}
		// Five 0.1 s frames make each half second. The alpha flips to 1 on the fifth frame and
		// back to 0 on the tenth.
		Assert.Equal (new float[] { 0, 0, 0, 0, 1, 1, 1, 1, 1, 0 }, alphas);
		Assert.Equal ("Tap to", text.text);
		More ("frames 20");
		Assert.Equal ("Tap to shoot", text.text);
		// Deactivating and reactivating the overlay must still leave the full text 30 frames
		// later.
		Object ("overlay").SetActive (false);
		Object ("overlay").SetActive (true);
		More ("frames 30");
		Assert.Equal ("Tap to shoot", text.text);
		image.color = new Color (1, 1, 1, 0.5f);
		// A half alpha must still reach 0 within six frames. The 5 s wait catches a loop that
		// never ends.
		Assert.True (Task.Run (() => More ("frames 6")).Wait (5000), "blinking hangs on a half alpha");
		Assert.Equal (0, image.color.a);
	}

	[Fact]
	public void MoveAroundPatrolsItsTwoTargets ()
	{
		Play (ToMenu);
		Transform mover = Object ("MoveAround").transform;
		List<string> visits = new List<string> ();
		// 200 frames are 20 s. The first four targets reached, each within 1 unit and not
		// repeating the last, must alternate, starting with target_one at x = 5.
		for (int i = 0; i < 200; i++)
		{
			More ("frames");
			foreach (string target in new[] { "target_one", "target_two" })
			{
				if (Vector3.Distance (mover.position, Object (target).transform.position) <= 1 && visits.LastOrDefault () != target)
				{
					visits.Add (target);
				}
			}
		}
		Assert.Equal (new[] { "target_one", "target_two", "target_one", "target_two" }, visits.Take (4));
	}

	[Fact]
	public void SongTimerLaysItsPointsOnACircleOfItsRadius ()
	{
		Play (ToMenu + "frames");
		LineRenderer line = Object ("SongTimer").GetComponent<LineRenderer> ();
		// 101 points, each 3 units from the origin to four decimal places.
		Assert.Equal (101, line.positionCount);
		for (int i = 0; i < line.positionCount; i++)
		{
			Assert.Equal (3, Vector3.Distance (line.GetPosition (i), new Vector3 (0, 0, 0)), 4);
		}
	}
}
