/*
 * Drives the host through scripted commands and checks its transcript for the shot, the arcade,
 * don't-miss and timer rounds. Each test begins with Play, which starts fresh with only the given
 * prefs set, then continues the same run with More. Each More returns only its own commands'
 * transcript, so a block's assertions see just that stretch. Asserted button and label runs must
 * appear in that exact order.
 */
using Xunit;
using static Player;

/// <summary>The shot and the arcade, don't-miss and timer rounds, through the host's scenes.</summary>
public class RoundTests
{
	[Fact]
	public void AShotCountsOnceHoweverOftenItsTriggersFireAndAMissCountsNoGoal ()
	{
		// The shot line and goal trigger each fire twice, then a second goal trigger fires, yet
		// only one crowd_goal sound may appear.
		string first = Play (ToRound ("tim") + "tap\nframes\ntrigger MyShootCalculator 2\ntrigger MyNewFootbalScript 2\n"
			+ "trigger Score50\ntrigger MyNewFootbalScript\nshow", "timergame");
		Assert.Equal (1, Count (first, "sound: crowd_goal"));
		Assert.Contains ("flash: 50", first);
		Assert.Contains ("button 9 \"50\"", first);
		string next = More ("frames 20\n" + Goal ("Score30"));
		Assert.Equal (1, Count (next, "sound: crowd_goal"));
		string miss = More (Miss + "frames 600\nshow");
		Assert.Equal (0, Count (miss, "sound: crowd_goal"));
		Assert.Contains ("sound: crowd_out", miss);
		// After two goals and one miss: 3 shots, 2 goals, 2 of 3 shown as 66%, and a score of 80
		// from 50 plus 30.
		Assert.Contains ("label 15 \"3\"\nlabel 15 \"2\"\nlabel 15 \"66%\"\nlabel 15 \"80\"", miss);
	}

	[Fact]
	public void ArcadeEndsAfterTenShotsAndKeepsTheBestScore ()
	{
		string round = Play (ToRound ("ar") + "frames\npress overlay\n" + Goal ("Score30") + "show", "araceunlock");
		Assert.Contains ("button 26 \"9\"\nbutton 9 \"30\"", round);
		// Nine more shots follow the first goal: shots 1 to 6 score and 7 to 9 miss.
		for (int shot = 1; shot < 10; shot++)
		{
			round += More (shot < 7 ? Goal ("Score30") : Miss);
		}
		round += More ("frames 5\nshow\nprefs");
		// Seven goals of 30 in ten shots give 70% and 210, shown twice.
		Assert.Contains ("label 15 \"10\"\nlabel 15 \"7\"\nlabel 15 \"70%\"\nlabel 15 \"210\"\nlabel 15 \"210\"", round);
		Assert.Contains ("pref high = 210", round);
		// round holds every block's transcript, so this counts the ad across the whole round.
		Assert.Equal (1, Count (round, "ad: ShowLevelComplete"));
		string retry = More ("click 30\nframes 2\npress overlay\n" + Goal ("Score90") + "show");
		Assert.Contains ("button 26 \"9\"\nbutton 9 \"90\"", retry);
		string pause = More ("key escape\nframes\nshow");
		Assert.Contains ("ad: pausedlevel", pause);
		Assert.Contains ("box 19", pause);
		Assert.DoesNotContain ("box 19", More ("click 20\nframes 2\nshow"));
		// After click 22 the counter reads 10 again and the score 0.
		Assert.Contains ("button 26 \"10\"\nbutton 9 \"0\"", More ("key escape\nframes\nclick 22\nframes 2\npress overlay\nshow"));
		More (Goal ("Score90") + "key escape\nframes\nclick 21\nframes");
		string again = More (ToRound ("ar") + "frames\npress overlay\nshow");
		Assert.Contains ("button 26 \"10\"\nbutton 9 \"0\"", again);
		for (int shot = 0; shot < 10; shot++)
		{
			again += More (Miss);
		}
		again += More ("frames\nshow\nclick 29\nframes");
		// Ten misses score 0 while the best stays 210.
		Assert.Contains ("label 15 \"0\"\nlabel 15 \"210\"", again);
		Assert.EndsWith ("scene: StartScene", again.Trim ());
	}

	[Fact]
	public void DontMissEndsOnTheFirstMiss ()
	{
		// Goals of 60 and 90 add up to 150.
		string round = Play (ToRound ("do") + "frames\npress overlay\n" + Goal ("Score60") + Goal ("Score90") + "show", "dontmiss");
		Assert.Contains ("button 9 \"150\"", round);
		Assert.DoesNotContain ("box 27", round);
		string end = More (Miss + "show\nprefs");
		Assert.Contains ("box 27", end);
		Assert.Contains ("label 15 \"150\"\nlabel 15 \"150\"", end);
		Assert.Contains ("pref highDont = 150", end);
		string retry = More ("click 30\nframes 2\nshow");
		Assert.Contains ("button 9 \"0\"", retry);
		Assert.DoesNotContain ("box 27", retry);
		Assert.EndsWith ("scene: StartScene", More (Miss + "click 29\nframes").Trim ());
	}

	[Fact]
	public void TimerCountsDownFromSixtyHoldsInPauseAndEndsAtZero ()
	{
		string clock = Play (ToRound ("tim") + "frames\ntrigger Score90\nframes 98\nshow", "timergame");
		Assert.Contains ("button 9 \"90\"\nbutton 10 \"50\"", clock);
		// Fifty paused frames leave the clock at 50.
		string pause = More ("key escape\nframes 50\nshow");
		Assert.Contains ("button 10 \"50\"", pause);
		Assert.Contains ("box 19", pause);
		string end = More ("click 20\nframes 500\nshow\nprefs");
		Assert.Contains ("button 10 \"0\"", end);
		Assert.Contains ("label 15 \"0\"\nlabel 15 \"0\"\nlabel 15 \"0%\"\nlabel 15 \"90\"\nlabel 15 \"90\"", end);
		Assert.Contains ("pref highTime = 90", end);
		// After click 30 the score is back to 0 and the clock reads 59 within two frames.
		Assert.Contains ("button 9 \"0\"\nbutton 10 \"59\"", More ("click 30\nframes 2\nshow"));
	}
}
