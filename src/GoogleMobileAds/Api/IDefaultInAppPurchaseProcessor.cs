namespace GoogleMobileAds.Api
{
  /// <summary>
  /// Handler called when a default in app purchase happens.
  /// </summary>
  public interface IDefaultInAppPurchaseProcessor
  {
    /// <summary>
    /// Gets the android public key for in-app purchase verification.
    /// </summary>
    /// <value>The android public key.</value>
    string AndroidPublicKey { get; }

    /// <summary>
    /// Processes the completed in app purchase request.
    /// </summary>
    /// <param name="result">Results of the in-app purchase request.</param>
    void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

    /// <summary>
    /// Queries whether the product can be purchased.
    /// </summary>
    /// <returns><c>true</c>, the product can be purchased, <c>false</c>otherwise.</returns>
    /// <param name="sku">Product id.</param>
    bool IsValidPurchase(string sku);
  }
}
