namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A default handler for In App Purchases.
    /// Currently only platforms that have actual default https://developers.google.com/mobile-ads-sdk/docs/dfp/android/in-app-purchase
    /// and https://developers.google.com/mobile-ads-sdk/docs/dfp/ios/in-app-purchase implementations will call this.
    ///
    /// To receive the callbacks, it is required that the AppDownload template that a creative is using
    /// implements an InAppPurchase asset with the corresponding sku.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Gets the merchant android public key to use for purchases.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }

        /// <summary>
        /// This method will be called when a purchase succeeds or failures.
        /// </summary>
        /// <param name="result">Result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether it is a valid in-app purchase.
        /// </summary>
        /// <returns><c>true</c>, if the purchase is valid, <c>false</c> otherwise.</returns>
        /// <param name="sku">Sku.</param>
        bool IsValidPurchase(string sku);
    }
}
