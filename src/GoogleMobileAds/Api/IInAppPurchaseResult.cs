/*
 * Result of a finished in-app purchase: its product id and a call to finish it.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Callback interface for the result of an In App Purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        string ProductId { get; }

        void FinishPurchase();
    }
}
