// A plain stand-in for the AdMob ad service: no ad is fetched or shown. It keeps a banner's or an
// interstitial's state and writes a line when that state changes.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    /// <summary>
    /// One banner view or one interstitial, as the client is used through one interface or the other.
    /// </summary>
    class AdMobClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        string adUnitId;
        AdSize adSize;
        AdPosition position;
        bool loaded;
        bool visible;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
            Write("banner created, " + this.adSize.Width + "x" + this.adSize.Height + " at the " + this.position);
        }

        void IGoogleMobileAdsBannerClient.LoadAd(AdRequest request)
        {
            loaded = true;
            Write("banner loaded");
        }

        public void ShowBannerView()
        {
            if (!visible)
                Write("banner shown");
            visible = true;
        }

        public void HideBannerView()
        {
            if (visible)
                Write("banner hidden");
            visible = false;
        }

        public void DestroyBannerView()
        {
            loaded = visible = false;
            Write("banner destroyed");
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
            Write("interstitial created");
        }

        void IGoogleMobileAdsInterstitialClient.LoadAd(AdRequest request)
        {
            loaded = true;
            Write("interstitial loaded");
        }

        /// <summary>True after LoadAd until the interstitial is shown.</summary>
        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            loaded = false;
            Write("interstitial shown");
        }

        public void DestroyInterstitial()
        {
            loaded = false;
            Write("interstitial destroyed");
        }

        void Write(string what)
        {
            Console.WriteLine("AdMob " + what + " (" + adUnitId + ")");
        }
    }
}
