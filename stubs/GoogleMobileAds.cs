// Stand-in for the Google Mobile Ads SDK with its Vungle and AppLovin mediation (ad service).
// A load with an ad unit id succeeds at once; one with an empty id fails. Showing prints one line
// of what the player sees.
using System;
using GoogleMobileAds.Api.Mediation;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void SetiOSAppPauseOnBackground(bool pause) { }

        /// <summary>
        /// Does nothing in this stub; the real SDK starts its initialisation here.
        /// </summary>
        public static void Initialize(string appId) { }
    }

    public class AdRequest
    {
        public class Builder
        {
            // The extras only tune the mediation networks, which there are none of here.
            public Builder AddMediationExtras(MediationExtras extras) => this;

            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Top }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class Reward : EventArgs { }

    public class BannerView
    {
        readonly string adUnitId;

        public event EventHandler<EventArgs> OnAdLoaded;

        public BannerView(string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            // The load event fires synchronously inside LoadAd in this stub, while the real SDK
            // loads over the network and raises it later.
            if (adUnitId != "") OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Show() { Console.WriteLine("[ads] banner shown"); }

        public void Hide() { Console.WriteLine("[ads] banner hidden"); }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = adUnitId != "";
            if (loaded) OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            Console.WriteLine("[ads] interstitial shown");
            loaded = false;
        }

        public void Destroy() { loaded = false; }
    }

    public class RewardBasedVideoAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        bool loaded;

        public event EventHandler<EventArgs> OnAdClosed, OnAdLeavingApplication, OnAdLoaded, OnAdOpening, OnAdStarted, OnAdCompleted;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = adUnitId != "";
            if (loaded) OnAdLoaded?.Invoke(this, EventArgs.Empty);
            else OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
        }

        public bool IsLoaded() => loaded;

        /// <summary>
        /// Every viewing event, the reward among them, fires synchronously inside Show in this
        /// stub; in the real SDK they arrive later, as the player watches.
        /// </summary>
        public void Show()
        {
            Console.WriteLine("[ads] rewarded video shown");
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdCompleted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace GoogleMobileAds.Api.Mediation
{
    public class MediationExtras
    {
        public void SetAllPlacements(string[] placements) { }
    }
}

namespace GoogleMobileAds.Api.Mediation.Vungle
{
    public class VungleInterstitialMediationExtras : MediationExtras { }

    public class VungleRewardedVideoMediationExtras : MediationExtras { }
}

namespace GoogleMobileAds.Api.Mediation.AppLovin
{
    public static class AppLovin
    {
        public static void Initialize() { }
    }
}
