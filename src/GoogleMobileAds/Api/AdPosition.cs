namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the ad's position on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Constant representing top align in the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Constant representing bottom align in the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Constant representing left align at the top of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Constant representing right align at the top of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Constant representing left align at the bottom of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Constant representing right align at the bottom of the screen.
        /// </summary>
        BottomRight
    }
}
