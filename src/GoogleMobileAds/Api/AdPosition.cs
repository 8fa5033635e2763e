using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Positions for the banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top comes first, so an unset AdPosition is Top.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    };
}
