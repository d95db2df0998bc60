namespace GoogleMobileAds.Api
{
    // Position describes where the banner ad will appear when it loads.
    public enum AdPosition
    {
        /// <summary>
        /// Chosen once in IBannerClient.CreateBannerView, since no later call moves a banner.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
