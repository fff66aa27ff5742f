/*
 * Keeps one ad controller that survives scene loads. It initializes Facebook in Awake, then in
 * Start initializes AppLovin and Google Mobile Ads and requests a banner, an interstitial and a
 * rewarded video. Callers reach it through Instance and can show or hide the banner, show an
 * interstitial no more often than a configured interval, or show a rewarded video with a
 * UnityEvent to run when the reward is granted. After each interstitial attempt and each granted
 * reward, a new ad is requested so the next call has one loading. The rewarded-video object comes
 * from the SDK's shared instance, so its handlers are attached once and the caller's event waits
 * in a field until the reward callback fires.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Events;
using GoogleMobileAds.Api.Mediation.Vungle;
using Facebook.Unity;
using GoogleMobileAds.Api.Mediation.AppLovin;

public class ShowAdmob : MonoBehaviour
{
    BannerView bannerView;
    private InterstitialAd interstitial;
    RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Set by the first Awake, or by the scene search in Instance.
    /// </summary>
    private static ShowAdmob mInstance = null;
    /// <summary>
    /// Time.time of the last interstitial attempt that passed the interval check. Awake sets it to
    /// the start time, so even the first interstitial waits GlobalVariable.timerad. Setting a
    /// negative value through settimeshowad makes the next ShowInterstitial skip the wait.
    /// </summary>
    private float timecallshowinter;
    /// <summary>
    /// RewardBasedVideoAd.Instance returns the same object on every request, so without this guard
    /// each handler would be added again on every call and fire more than once.
    /// </summary>
    private bool rewardBasedEventHandlersSet = false;
    /// <summary>
    /// Stored by ShowAd and invoked by HandleRewardBasedVideoRewarded.
    /// </summary>
    private UnityEvent onSuccessEvent;

    public void settimeshowad(float time)
    {
        timecallshowinter = time;
    }
    public static ShowAdmob Instance
    {
        get
        {
            // Falls back to a scene search when no Awake has run yet. It stays null if the scene
            // has no ShowAdmob.
            if (mInstance == null)
            {
                mInstance = FindObjectOfType <ShowAdmob> ();
            }
            return mInstance;
        }
    }

    void Awake()
    {
        // Only the first instance survives; any later copy, such as one in a reloaded scene,
        // destroys its own GameObject.
        // Instance, if read before this Awake, may already point here.
        if (mInstance && mInstance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            mInstance = this;
            DontDestroyOnLoad(this.gameObject);
            timecallshowinter = Time.time;

            //FB
            if (!FB.IsInitialized)
            {
                // When the Facebook SDK is already initialized, it is only told that the app was
                // activated.
                FB.Init(OnInitComplete, OnHideUnity);
            }
            else
            {
                FB.ActivateApp();
            }

        }
    }

    //Call Facebook
    private void OnInitComplete()
    {

    }

    void OnHideUnity(bool isGameShown)
    {

        Debug.Log("OnHideUnity");
    }

    public void SetAdmobGoogle()
    {
        AppLovin.Initialize();
        string appId = "ca-app-pub-0000000000000000~0000000000";

        MobileAds.SetiOSAppPauseOnBackground(true);
        // The three requests below run only after this initialization. Each one uses its unit id
        // from GlobalVariable.
        MobileAds.Initialize(appId);

        RequestInterstitial();
        RequestRewardVideoAds();
        RequestBanner();


    }

    // Use this for initialization
    void Start()
    {
        SetAdmobGoogle();
    }

    // Update is called once per frame
    void Update()
    {

    }

    //BANNER
    private void RequestBanner()
    {
        bannerView = new BannerView(GlobalVariable.banneradmob, AdSize.SmartBanner, AdPosition.Top);
        // The handler is attached before LoadAd so the load event is not missed. It shows the
        // banner only when GlobalVariable.regionshowbanneradmob is set.
        bannerView.OnAdLoaded += this.HandleAdLoaded;
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
    }

    //INTER
    public void RequestInterstitial()
    {

        // These extras pass the Vungle placement ids to mediation for this request.
        var extras = new VungleInterstitialMediationExtras();

        extras.SetAllPlacements(new[] { "VUNGLE_INTERSTITIAL_PLACEMENT_ID" });


        AdRequest request = new AdRequest.Builder().AddMediationExtras(extras).Build();
        // Initialize an InterstitialAd.

        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(GlobalVariable.interadmob);

        // Load the interstitial with the request.
        interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        interstitial.LoadAd(request);
    }

    //VIDEO REWARDED
    public void RequestRewardVideoAds()
    {


        rewardBasedVideo = RewardBasedVideoAd.Instance;
        if (!rewardBasedEventHandlersSet)
        {
            rewardBasedEventHandlersSet = true;
            rewardBasedVideo.OnAdClosed += HandleAdCloseVideoRewarded;
            rewardBasedVideo.OnAdFailedToLoad += HandleAdFailedToLoadVideoRewarded;
            rewardBasedVideo.OnAdLeavingApplication += HandleAdLeavingApplicationVideoRewarded;
            rewardBasedVideo.OnAdLoaded += HandleAdLoadedVideoRewarded;
            rewardBasedVideo.OnAdOpening += HandleAdOpeningVideoRewarded;
            rewardBasedVideo.OnAdStarted += HandleAdStartedVideoRewarded;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdCompleted += HandleCompleteVideoRewarded;

        }



        var extras = new VungleRewardedVideoMediationExtras();
        extras.SetAllPlacements(new[] { "VUNGLE_REWARDED_PLACEMENT_ID" });


        AdRequest request = new AdRequest.Builder().AddMediationExtras(extras).Build();
        // Load the rewarded video with the request.


        rewardBasedVideo.LoadAd(request, GlobalVariable.rewardedvideo);
    }

    private void HandleCompleteVideoRewarded(object sender, EventArgs e)
    {
        Debug.Log("HandleCompleteVideoRewarded");
    }

    private void HandleAdFailedToLoadVideoRewarded(object sender, AdFailedToLoadEventArgs e)
    {

        Debug.Log(e.Message + " " + "HandleAdFailedToLoadVideoRewarded" + " " + sender.ToString());
    }

    private void HandleAdOpeningVideoRewarded(object sender, EventArgs e)
    {

        Debug.Log("HandleAdOpeningVideoRewarded");
    }

    private void HandleAdStartedVideoRewarded(object sender, EventArgs e)
    {

        Debug.Log("HandleAdStartedVideoRewarded");
    }

    private void HandleAdLoadedVideoRewarded(object sender, EventArgs e)
    {

        Debug.Log("HandleAdLoadedVideoRewarded");
    }

    private void HandleAdLeavingApplicationVideoRewarded(object sender, EventArgs e)
    {

        Debug.Log("HandleAdLeavingApplicationVideoRewarded");
    }

    private void HandleAdCloseVideoRewarded(object sender, EventArgs e)
    {

        Debug.Log("HandleAdCloseVideoRewarded");

    }

    /// <summary>
    /// Runs when the user earns the reward. The caller's event from ShowAd fires first, then the
    /// next video is loaded so a later ShowAd can play it at once.
    /// </summary>
    private void HandleRewardBasedVideoRewarded(object sender, Reward e)
    {

        Debug.Log("HandleRewardBasedVideoRewarded");
        onSuccessEvent.Invoke();
        var extras = new VungleRewardedVideoMediationExtras();
        extras.SetAllPlacements(new[] { "VUNGLE_REWARDED_PLACEMENT_ID" });

        AdRequest request = new AdRequest.Builder().AddMediationExtras(extras).Build();
        // Load the rewarded video with the request.


        rewardBasedVideo.LoadAd(request, GlobalVariable.rewardedvideo);
    }

    /// <summary>
    /// If a video is loaded, it plays and the event waits for the reward callback. Otherwise
    /// nothing is shown and a load starts, so the caller has to try again later. The event is
    /// stored in both cases.
    /// </summary>
    public void ShowAd(UnityEvent onSuccessEvent)
    {
        this.onSuccessEvent = onSuccessEvent;
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            var extras = new VungleRewardedVideoMediationExtras();
            extras.SetAllPlacements(new[] { "VUNGLE_REWARDED_PLACEMENT_ID" });

            AdRequest request = new AdRequest.Builder().AddMediationExtras(extras).Build();
            // Load the rewarded video with the request.

            rewardBasedVideo.LoadAd(request, GlobalVariable.rewardedvideo);
        }

    }

    public void ShowInterstitial()
    {
        //wait timer loss
        if ((timecallshowinter >= 0) && (Time.time - timecallshowinter < GlobalVariable.timerad))
        {
            return;
        }
        // The timer restarts even when no ad is loaded, so a failed attempt also blocks the next
        // one for the full interval.
        timecallshowinter = Time.time;
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            // Requests the next interstitial right after showing one.
            RequestInterstitial();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet.");
            RequestInterstitial();
        }
    }

    public void hideBanner()
    {
        // Both banner methods do nothing until RequestBanner has created the view.
        if (bannerView != null)
        {
            bannerView.Hide();
        }

    }

    public void showBanner()
    {
        if (bannerView != null)
        {
            bannerView.Show();
        }
    }


    public void HandleAdLoaded(object sender, EventArgs args)
    {
        if (GlobalVariable.regionshowbanneradmob)
        {
            bannerView.Show();
        }

        MonoBehaviour.print("HandleAdLoaded event received.");
    }


    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received.");
    }
}
