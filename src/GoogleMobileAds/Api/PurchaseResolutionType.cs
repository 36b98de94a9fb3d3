namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The set of possible purchase resolution types.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Purchase failure.
        /// </summary>
        Failure,

        /// <summary>
        /// Purchase success.
        /// </summary>
        Success,

        /// <summary>
        /// Purchase was cancelled before it was executed.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Purchase was not executed because it was invalid.
        /// </summary>
        InvalidProduct
    }
}
