namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A class used to set up a native <see cref="AdLoader" /> to filtering
    /// native ad formats.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A native ad type that allows you to specify your own native ad formats. See
        /// <see cref="CustomNativeTemplateAd" /> for additional information.
        /// </summary>
        CustomTemplate
    }
}
