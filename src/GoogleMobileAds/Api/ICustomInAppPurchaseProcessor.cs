namespace GoogleMobileAds.Api
{
  /// <summary>
  /// Handler called when a custom in app purchase request happens.
  /// </summary>
  public interface ICustomInAppPurchaseProcessor 
  {
    /// <summary>
    /// Processes the in app purchase request.
    /// </summary>
    /// <param name="purchase">Request to be processed.</param>
    void ProcessInAppPurchase(ICustomInAppPurchase purchase);
  }
}
