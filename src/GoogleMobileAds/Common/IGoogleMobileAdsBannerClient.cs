namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform side of a banner ad. Per the method notes, show, hide and destroy act only once a
    /// banner view exists, so CreateBannerView comes before the other calls.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates an advertisement for a banner.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Advertisement size.</param>
        /// <param name="position">Ad position.</param>
        void CreateBannerView(string adUnitId,
            GoogleMobileAds.Api.AdSize adSize,
            GoogleMobileAds.Api.AdPosition position);

        /// <summary>
        /// Loads a new banner ad using the AdRequest data.
        /// </summary>
        /// <param name="request">Ad request.</param>
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        /// <summary>
        /// Shows the banner ad if banner view was created.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner ad if banner view was created.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the current banner ad if banner view was created.
        /// </summary>
        void DestroyBannerView();
    }
}
