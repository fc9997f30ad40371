/*
 * Requests, shows and hides the game's ads through the clients GoogleMobileAdsClientFactory builds:
 * a banner at the bottom of the screen and an interstitial, shown only once it has loaded. It hears
 * the clients' callbacks and logs them.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class GoogleMobileAdsDemoScript : MonoBehaviour, IAdListener
{
	public string bannerUnitId = "banner";
	public string interstitialUnitId = "interstitial";

	internal IGoogleMobileAdsBannerClient banner;
	internal IGoogleMobileAdsInterstitialClient interstitial;

	public void RequestBanner()
	{
		if (banner != null)
			banner.DestroyBannerView();
		banner = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
		banner.CreateBannerView(bannerUnitId, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd(new AdRequest());
	}

	public void RequestInterstitial()
	{
		if (interstitial != null)
			interstitial.DestroyInterstitial();
		interstitial = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
		interstitial.CreateInterstitialAd(interstitialUnitId);
		interstitial.LoadAd(new AdRequest());
	}

	public void ShowBanner()
	{
		if (banner != null)
			banner.ShowBannerView();
	}

	public void HideBanner()
	{
		if (banner != null)
			banner.HideBannerView();
	}

	public void ShowInterstitial()
	{
		if (interstitial != null && interstitial.IsLoaded())
			interstitial.ShowInterstitial();
	}

	public void FireAdLoaded() { print(name + ": ad loaded"); }
	public void FireAdFailedToLoad(string message) { print(name + ": ad failed to load: " + message); }
	public void FireAdOpened() { print(name + ": ad opened"); }
	public void FireAdClosing() { print(name + ": ad closing"); }
	public void FireAdClosed() { print(name + ": ad closed"); }
	public void FireAdLeftApplication() { print(name + ": ad left the application"); }
}
