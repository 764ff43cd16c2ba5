namespace GoogleMobileAds.Api
{
    /// <summary>
    /// App-side purchase handler. IsValidPurchase decides whether a sku may be delivered, and
    /// OnInAppPurchaseFinished receives a result that the handler must finish.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
		/// <summary>
        /// Triggered when the mediator wants to finish a purchase
        /// </summary>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);
				
		/// <summary>
        /// Determines whether the product may be delivered
		/// </summary>
		/// <returns>
		/// Whether the handler want to proceed on delivering the product
		/// </returns>
		/// <param name='sku'>
		/// The sku that is about to be delivered
		/// </param>
		bool IsValidPurchase(string sku);

        /// <summary>
        /// The android public key. This key is provided by developer console
        /// to verify signature.
        /// </summary>
        string AndroidPublicKey { get; }
		
	}
}
