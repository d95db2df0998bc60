namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender specification for use in AdRequests.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// BuildAdRequest sends these as integers: Unknown 0, Male 1, Female 2.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
