namespace GoogleMobileAds.Api
{
  /// <summary>
  /// Resolution type for a PurchaseResult.
  /// </summary>
  public enum PurchaseResolutionType
  {
    /// <summary>
    /// Failed to complete the purchase.
    /// </summary>
    Failure = 0x0,

    /// <summary>
    /// Successfully completed the purchase.
    /// </summary>
    Success = 0x1,

    /// <summary>
    /// Purchase request was cancelled by the user.
    /// </summary>
    Cancelled = 0x2,

    /// <summary>
    /// Purchase request had an invalid product ID.
    /// </summary>
    InvalidProduct = 0x3
  }
}
