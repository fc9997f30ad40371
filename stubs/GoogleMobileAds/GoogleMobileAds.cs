// Stand-in for the Google Mobile Ads plug-in's request types and Android clients. An ad service is
// not rebuilt: no network, no purchases. The clients keep their state and call the listener as an
// ad network would: loaded after LoadAd, opened when shown.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public static readonly AdSize Banner = new AdSize(320, 50);
    }

    public class AdRequest
    {
    }
}

namespace GoogleMobileAds.Android
{
    internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        readonly IAdListener listener;
        public bool created, loaded, shown, destroyed;
        public AdPosition position;

        public AndroidBannerClient(IAdListener listener) { this.listener = listener; }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            created = true;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            listener.FireAdLoaded();
        }

        public void ShowBannerView()
        {
            if (!shown) listener.FireAdOpened();
            shown = true;
        }

        public void HideBannerView() { shown = false; }

        public void DestroyBannerView()
        {
            destroyed = true;
            shown = false;
        }
    }

    internal class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        readonly IAdListener listener;
        public bool created, loaded, shown, destroyed;

        public AndroidInterstitialClient(IAdListener listener) { this.listener = listener; }

        public void CreateInterstitialAd(string adUnitId) { created = true; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            listener.FireAdLoaded();
        }

        public bool IsLoaded() { return loaded; }

        // An interstitial is shown once; a new one must be loaded after it.
        public void ShowInterstitial()
        {
            loaded = false;
            shown = true;
            listener.FireAdOpened();
        }

        public void DestroyInterstitial()
        {
            destroyed = true;
            loaded = false;
        }

        // No purchases here.
        public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey) { }
    }
}
