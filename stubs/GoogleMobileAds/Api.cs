/*
 * Stand-in for the Google Mobile Ads plugin's types that the first commit's Api and Common files and
 * GameManager name and nothing holds: the request, the size, the event arguments, and the
 * interstitial, which records what is asked of it. Like the plugin's, an interstitial is used once:
 * it loads only while it has not been shown. No network: nothing is fetched or shown.
 */
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }

	public class InterstitialAd
	{
		public static InterstitialAd Last;
		public int Loads, Shows;

		public InterstitialAd(string adUnitId) { Last = this; }

		public void LoadAd(AdRequest request)
		{
			if (Shows == 0)
				Loads++;
		}

		public void Show() { Shows++; }
	}
}
