namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform side of an interstitial ad. Create it, then LoadAd. IsLoaded reports whether
    /// ShowInterstitial has an ad to show, and the purchase parameters pair a listener with an
    /// Android key.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates the interstitial ad.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads the ad using the AdRequest data.
        /// </summary>
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        /// <summary>
        /// Determines whether the ad is loaded.
        /// </summary>
        /// <returns><c>true</c> if this instance is loaded.</returns>
        bool IsLoaded();

        /// <summary>
        /// Show the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys interstitial ad.
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Sets the in app purchase parameters.
        /// </summary>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener,
                                    string androidPublicKey);
    }
}
