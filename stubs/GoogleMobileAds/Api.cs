/*
 * Stand-in for the Google Mobile Ads plugin's types that the first commit's Api and Common files and
 * GameManager name and nothing holds: the request, the size, the event arguments, and the
 * interstitial, which records what is asked of it and raises OnAdLoaded on a load. No network:
 * nothing is fetched or shown.
 */
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public readonly int Width, Height;

		public AdSize(int width, int height)
		{
			Width = width;
			Height = height;
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }

	public class InterstitialAd
	{
		public static InterstitialAd Last;
		public readonly string AdUnitId;
		public int Loads, Shows;
		public event EventHandler<EventArgs> OnAdLoaded;

		public InterstitialAd(string adUnitId)
		{
			AdUnitId = adUnitId;
			Last = this;
		}

		public void LoadAd(AdRequest request)
		{
			Loads++;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show() { Shows++; }
	}
}
