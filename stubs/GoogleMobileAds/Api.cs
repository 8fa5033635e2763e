// Stand-in for the ad SDK's Api types that src/GoogleMobileAds/Common names. No ad is shown: nothing
// in the game calls those interfaces, so these are only the types, with no behaviour.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdSize { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
