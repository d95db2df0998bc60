namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Handle a custom in app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID for the requested in-app purchase.
        /// </summary>
        /// <value>The identifier of the product.</value>
        string ProductId { get; }

        /// <summary>
        /// Records information on a finished in-app purchase request.
        /// </summary>
        /// <param name="resolution">Resolution type for the purchase request.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
