namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Its two Fire methods match the signatures of IsValidPurchase and OnInAppPurchaseFinished on
    /// IInAppPurchaseHandler.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
		/// <summary>
        /// Triggered when mediator finished on requesting user from purchasing
        /// certain product.
        /// </summary>
        /// <param name="result">Result.</param>
        void FireOnInAppPurchaseFinished(GoogleMobileAds.Api.IInAppPurchaseResult result);
		
		/// <summary>
        /// Triggered when mediator request the app to determine whether the user
        /// should be granted this product
        /// </summary>
		bool FireIsValidPurchase(string sku);
	}
}
