// Plain stand-in for the ad service: there is no ad network, it only says that an interstitial
// was shown.
using System;

public static class MoodyShowAds
{
	public static void ShowInterstitial()
	{
		Console.WriteLine("Interstitial ad shown");
	}
}
