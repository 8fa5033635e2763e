using System;
using System.Linq;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines client side events for when an INativeExpressAdClient loads or hides an ads.
    /// </summary>
    public interface INativeExpressAdClient
    {
        /// <summary>
        /// Called when an ad is received and loaded successfully.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Called when an ad request failed to load.
        /// </summary>
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when an ad is clicked.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Called when the user is about to return to the application after clicking on an ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Called when the ad click caused the user to leave the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates an NativeExpressAdView with the specified width, height, and position on the screen.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Ad Position.</param>
        void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                              GoogleMobileAds.Api.AdPosition position);

        /// <summary>
        /// Creates an NativeExpressAdView with the specified width, height, and X and Y coordinates on the screen.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, int x,
                              int y);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        /// <summary>
        /// Shows the NativeExpressAdView on the screen.
        /// </summary>
        void ShowNativeExpressAdView();

        /// <summary>
        /// Hides the NativeExpressAdView from the screen.
        /// </summary>
        void HideNativeExpressAdView();

        /// <summary>
        /// Destroys the NativeExpressAdView.
        /// </summary>
        void DestroyNativeExpressAdView();
    }
}
