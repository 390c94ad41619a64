/*
 * Plays the challenge, arcade, don't-miss and timer rounds through host commands and checks what
 * the scripts draw, which objects are shown and which prefs they save. The checks cover the score
 * carried in PScore, the goalkeeper level bands, the level-up banner's timing, the wall and the
 * chain of mode unlocks. Each Score90 trigger adds 90 points, as the first test's single trigger
 * shows.
 */
using UnityEngine;
using Xunit;
using static Player;

/// <summary>The challenge round, the goalkeeper level, the wall and the unlocks, through the host's scenes.</summary>
public class ChallengeTests
{
	[Fact]
	public void ChallengeKeepsItsScoreAndUnlocksArcadeAt16000 ()
	{
		string start = Play (ToRound ("ch") + "frames\nshow");
		Assert.Contains ("object overlay", start);
		Assert.DoesNotContain ("button 9", start);
		string hud = More ("press overlay\nclick 83\nframes\ntrigger Score90\nshow\nprefs");
		Assert.DoesNotContain ("object overlay", hud);
		Assert.DoesNotContain ("box 85", hud);
		Assert.Contains ("button 9 \"90\"", hud);
		Assert.Contains ("pref PScore = 90", hud);
		string again = More ("key escape\nframes\n" + ToRound ("ch") + "frames\npress overlay\nclick 83\nframes\nshow");
		Assert.Contains ("button 9 \"90\"", again);
		// 90 + 177 × 90 = 16020 crosses 16000 on the last trigger, after 15930 did not. The unlock
		// panel then hides the score button.
		string unlock = More ("trigger Score90 177\nshow");
		Assert.Contains ("box 87\nlabel 15 \"Arcade Mode Of Game Has been Unlocked\"", unlock);
		Assert.DoesNotContain ("button 9", unlock);
		Assert.Contains ("pref araceunlock = 1", More ("click 83\nframes\nprefs"));
		Assert.Contains ("object ar interactable True", More ("key escape\nframes\n" + ToModes + "frames\nshow"));
	}

	[Fact]
	public void GoalkeeperLevelFollowsTheScoreBandsAndTheResistancePanelReadsIt ()
	{
		string[] resistance = { "Normal", "Normal", "Medium", "Medium", "Medium", "full", "full" };
		// Pairs of saved score and expected goalkeeper level. 3000 stays at 0 and 3001 gives 1, so
		// each band's upper bound belongs to the lower level.
		foreach (int[] band in new[] { new[] { 3000, 0 }, new[] { 3001, 1 }, new[] { 5000, 1 }, new[] { 5001, 2 },
			new[] { 7001, 3 }, new[] { 10001, 4 }, new[] { 14001, 5 }, new[] { 16000, 5 }, new[] { 16001, 6 } })
		{
			Play (string.Empty);
			// The saved level starts three steps off the expected one, e.g. 3 for band 0, so a
			// stale value can't pass. The resistance label shows that earlier level, here Medium.
			int before = (band [1] + 3) % 7;
			PlayerPrefs.SetInt ("gklevel", before);
			PlayerPrefs.SetInt ("PScore", band [0]);
			string visit = More (ToRound ("ch") + "frames\nshow\nprefs");
			Assert.Contains ("pref gklevel = " + band [1], visit);
			Assert.Contains ("label 86 \"Goal Keeper Resistence is " + resistance [before] + "\"", visit);
			Assert.DoesNotContain ("box 85", More ("click 83\nframes 2\nshow"));
		}
	}

	[Fact]
	public void EachNewBandShowsTheLevelBannerForFiveSecondsOnce ()
	{
		// 34 × 90 = 3060 passes 3000 for g1. The 23 more triggers at the loop's end make 57 × 90 =
		// 5130, past 5000, for g2.
		Play (ToRound ("ar") + "frames\ntrigger Score90 34", "araceunlock");
		GameObject banner = Object ("levelup");
		foreach (string band in new[] { "g1", "g2" })
		{
			Assert.True (banner.activeSelf);
			// The banner lasts 50 frames of 0.1 s. It is still up after 35 and gone after 15 more,
			// when the band's pref is saved as 1.
			More ("frames 35");
			Assert.True (banner.activeSelf);
			Assert.Equal (0, PlayerPrefs.GetInt (band));
			More ("frames 15");
			Assert.False (banner.activeSelf);
			Assert.Equal (1, PlayerPrefs.GetInt (band));
			More ("frames 10");
			Assert.False (banner.activeSelf);
			More ("trigger Score90 23");
		}
	}

	[Fact]
	public void TheWallStandsPast12000PointsUntilPlayFromTheFlagPicker ()
	{
		// 133 × 90 = 11970 leaves the wall down. One more trigger makes 12060, past 12000.
		string wall = Play (ToRound ("tim") + "frames\ntrigger Score90 133\nframes\nshow", "timergame");
		Assert.DoesNotContain ("object wall", wall);
		Assert.Contains ("object wall", More ("trigger Score90\nframes\nshow"));
		Assert.DoesNotContain ("object wall", More ("key escape\nframes\nclick 21\nframes\n" + ToRound ("tim") + "frames\nshow"));
	}

	[Fact]
	public void ArcadeUnlocksDontMissAndDontMissUnlocksTheTimer ()
	{
		string arcade = Play (ToRound ("ar") + "frames\ntrigger Score90 178\n", "araceunlock");
		for (int shot = 0; shot < 10; shot++)
		{
			arcade += More (Miss);
		}
		arcade += More ("show");
		Assert.Contains ("box 87\nlabel 15 \"Dont Miss Mode Of Game Has been Unlocked\"", arcade);
		Assert.DoesNotContain ("box 27", arcade);
		string end = More ("click 83\nframes 2\nshow\nprefs");
		Assert.Contains ("box 27", end);
		Assert.Contains ("pref dontmiss = 1", end);
		string dontmiss = More ("click 29\nframes\n" + ToRound ("do") + "frames\ntrigger Score90 178\n" + Miss + "show");
		Assert.Contains ("box 87\nlabel 15 \"Timer Mode Of Game Has been Unlocked\"", dontmiss);
		Assert.DoesNotContain ("box 27", dontmiss);
		end = More ("click 83\nframes 2\nshow\nprefs");
		Assert.Contains ("box 27", end);
		Assert.Contains ("pref timergame = 1", end);
	}
}
