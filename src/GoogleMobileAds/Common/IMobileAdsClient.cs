namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines an interface for initializing the Google mobile ads SDK and setting application level
    /// settings.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initializes the Google mobile ads SDK.
        /// </summary>
        /// <param name="appId"> The AdMob application identifier.</param>
        void Initialize(string appId);
    }
}
