using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// An observer for ads associated with a BannerView.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Signal to the mediator that an ad has loaded and should be shown.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Signal to the mediator that an ad failed to load.
        /// </summary>
        /// <param name="message">Message.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Signal to the mediator that the ad is about to launch an overlay.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Signal to the mediator that the ad is about to close its overlay.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Signal to the mediator that the ad closed an overlay.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Signal to the mediator that the ad is about to close and the users
        /// application should be suspended.
        /// </summary>
        void FireAdLeftApplication();
    }
}
