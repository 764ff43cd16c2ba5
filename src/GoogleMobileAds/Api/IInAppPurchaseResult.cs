namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Passed to the purchase-finished callbacks; ProductId names the product bought.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Invoke this after developer has done handling the purchase.
        /// Otherwise, purchase finish timeout
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Product identifier of the purchase.
        /// </summary>
        string ProductId { get; }
    }
}
