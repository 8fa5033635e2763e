using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines client side events for when an IAdLoaderClient loads an ad.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Called when an ad request failed to load.
        /// </summary>
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when a custom native template ad is loaded.
        /// </summary>
        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Requests an ad given the parameters provided in the ad request.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
