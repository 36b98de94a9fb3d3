/*
 * Fixed screen spots where a banner can be anchored, passed to IBannerClient.CreateBannerView.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// iOS and Android both support placing banners on screen using one of several predefined positions.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
