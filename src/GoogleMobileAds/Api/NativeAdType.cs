namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum representing native ad type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The only member, so it is also the default value, 0.
        /// </summary>
        CustomTemplate,
    }
}
