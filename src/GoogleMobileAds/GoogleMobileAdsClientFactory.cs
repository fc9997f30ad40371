// This class exposes a method to get the appropriate client for ads based on
// the build platform.

using UnityEngine;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    class GoogleMobileAdsClientFactory
    {
        /// <summary>
        /// Always builds the Android banner client bound to the listener, whatever the platform.
        /// </summary>
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {

            return new GoogleMobileAds.Android.AndroidBannerClient(listener);

        }

        /// <summary>
        /// Likewise always returns the Android interstitial client wrapping the listener.
        /// </summary>
        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(
            IAdListener listener)
        {

            return new GoogleMobileAds.Android.AndroidInterstitialClient(listener);

        }


    }
}
