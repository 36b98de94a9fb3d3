namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Callback interface for any custom In App Purchase implementation.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID associated with this impression.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the impression resolution for logging/metrics purposes.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
