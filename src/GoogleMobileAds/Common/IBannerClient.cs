/*
 * Platform-side banner contract: a view is created with unit id, size and position before ads are
 * loaded into it, then shown or hidden and finally destroyed; load results and user interaction
 * arrive through the events.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal, so only code in the same assembly can implement or call it.
    /// </summary>
    internal interface IBannerClient
    {
        // Creates a BannerView on which requests can be loaded.
        void CreateBannerView(string adUnitId, AdSize adSize,
                              AdPosition position);

        // Called when an ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when an ad opened an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Called when an ad-opened overlay is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Called when an ad is about to throw the user to another application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Loads a new ad.
        void LoadAd(AdRequest request);

        // Shows the BannerView.
        void ShowBannerView();

        // Hides the BannerView.
        void HideBannerView();

        // Invokes asynchronous destruction of the BannerView.
        void DestroyBannerView();
    }
}
