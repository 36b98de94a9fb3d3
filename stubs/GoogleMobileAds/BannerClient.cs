/*
 * Stand-in for the ad network's banner: a client implementing the first commit's IBannerClient that
 * records what is asked of it (loaded, shown, hidden) and raises OnAdLoaded on a load. No network:
 * nothing is fetched or shown. A loaded banner is visible until hidden.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public class BannerClient : IBannerClient
	{
		public static BannerClient Last;
		public int Loads;
		public bool Visible;

		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public BannerClient() { Last = this; }

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { }

		public void LoadAd(AdRequest request)
		{
			Loads++;
			Visible = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void ShowBannerView() { Visible = true; }

		public void HideBannerView() { Visible = false; }

		public void DestroyBannerView() { }
	}
}
