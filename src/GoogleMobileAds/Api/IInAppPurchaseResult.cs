namespace GoogleMobileAds.Api
{
  /// <summary>
  /// Result of an in app purchase.
  /// </summary>
  public interface IInAppPurchaseResult
  {
    /// <summary>
    /// Gets the product identifier for the purchase.
    /// </summary>
    /// <value>The product identifier.</value>
    string ProductId { get; }

    /// <summary>
    /// Confirms that the user gives product, after validation.
    /// </summary>
    void FinishPurchase();
  }
}
