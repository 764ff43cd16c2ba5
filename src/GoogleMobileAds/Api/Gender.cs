namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents gender for targeting.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The gender is unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// The gender is male.
        /// </summary>
        Male,

        /// <summary>
        /// The gender is female.
        /// </summary>
        Female,
    };
}
