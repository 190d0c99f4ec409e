// Stand-in for the Google Mobile Ads plugin, which can't be had here: only the members called.
// There is no ad network: a load succeeds at once, and a loaded or shown ad writes one line.
using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Console.WriteLine("ad: interstitial " + adUnitId + " loaded");
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded)
                Console.WriteLine("ad: interstitial " + adUnitId + " shown");
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        /// <summary>A banner shows itself once loaded.</summary>
        public void LoadAd(AdRequest request) =>
            Console.WriteLine("ad: banner " + adUnitId + " shown at " + position);
    }
}

/// <summary>The plugin's ad-holder component, as the scenes use it.</summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    const string adUnitId = "YOUR_AD_UNIT_ID";

    BannerView bannerView;
    InterstitialAd interstitial;

    public void RequestBanner()
    {
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest.Builder().Build());
    }

    public void RequestInterstitial()
    {
        interstitial = new InterstitialAd(adUnitId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }
}
