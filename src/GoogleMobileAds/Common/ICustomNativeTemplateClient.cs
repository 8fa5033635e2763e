using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines a custom native template ad that includes custom assets, client side events,
    /// and methods for recording impressiosn and performing a click action. 
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template id for the CustomNativeTemplateAd.
        /// </summary>
        /// <returns>The template id.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the image given a particular key. The key is a string representing the text label
        /// of one of the image assets included in a CustomNativeTemplateAd.
        /// </summary>
        /// <returns>The Image byte array as a PNG.</returns>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the available asset names. These are the text labels that can be used to specify
        /// which image and string assets are to be retrieved from a CustomNativeTemplateAd.
        /// </summary>
        /// <returns>The available asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the text given a particular key. The key is a string representing the text label
        /// of one of the string assets included in a CustomNativeTemplateAd.
        /// </summary>
        /// <returns>The text associated with the given key.</returns>
        string GetText(string key);

        /// <summary>
        /// Fires a custom click on the advertisement on assets that didn't have a predefined behavior 
        /// (ie. images, custom buttons, and videos).
        /// </summary>
        void PerformClick(string assetName);

        /// <summary>
        /// Records manual impressions, but only if manual impression recording mode has been set using 
        /// the Request class when loading the custom native ad.
        /// </summary>
        void RecordImpression();
    }
}
