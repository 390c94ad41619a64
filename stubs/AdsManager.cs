// Stand-in for the ad service (not a real ad network): each call prints which ad was asked for
// and nothing more.
using System;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager ();

	public void ShowBannerAtTop ()
	{
		Console.WriteLine ("ad: ShowBannerAtTop");
	}

	public void ShowInterstitial ()
	{
		Console.WriteLine ("ad: ShowInterstitial");
	}

	public void ShowStartApp ()
	{
		Console.WriteLine ("ad: ShowStartApp");
	}

	public void pausedlevel ()
	{
		Console.WriteLine ("ad: pausedlevel");
	}

	public void ShowLevelComplete ()
	{
		Console.WriteLine ("ad: ShowLevelComplete");
	}
}
