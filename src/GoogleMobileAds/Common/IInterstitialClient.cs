using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines client side events for when an IInterstitialClient loads or hides an ads.
    /// </summary>
    public interface IInterstitialClient
    {
        /// <summary>
        /// Called when an ad is received and loaded successfully.
        /// </summary>
        event EventHandler<System.EventArgs> OnAdLoaded;

        /// <summary>
        /// Called when an ad request failed to load.
        /// </summary>
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when an ad is clicked.
        /// </summary>
        event EventHandler<System.EventArgs> OnAdOpening;

        /// <summary>
        /// Called when the user is about to return to the application after clicking on an ad.
        /// </summary>
        event EventHandler<System.EventArgs> OnAdClosed;

        /// <summary>
        /// Called when the ad click caused the user to leave the application.
        /// </summary>
        event EventHandler<System.EventArgs> OnAdLeavingApplication;
        
        /// <summary>
        /// Creates an Interstitial Ad.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        void CreateInterstitialAd(String adUnitId);

        /// <summary>
        /// Loads the interstitial ad.
        /// </summary>
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        /// <summary>
        /// Determines whether the interstitial has loaded.
        /// </summary>
        /// <returns><c>true</c> if the interstitial has loaded; otherwise, <c>false</c>.</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
