// Stand-in for the Google Mobile Ads SDK: no ad network here, so each ad prints what is shown or destroyed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class BannerView
    {
        string adUnitId;
        AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("Ad: banner " + adUnitId + " shown at " + position);
        }

        public void Destroy()
        {
            Debug.Log("Ad: banner " + adUnitId + " destroyed");
        }
    }

    public class InterstitialAd
    {
        string adUnitId;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        /// <summary>
        /// Empty here, so no load events are ever raised; the SDK's LoadAd requests an ad and
        /// reports OnAdLoaded or OnAdFailedToLoad.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
            Debug.Log("Ad: interstitial " + adUnitId + " shown");
        }

        public void Destroy()
        {
            Debug.Log("Ad: interstitial " + adUnitId + " destroyed");
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
