/*
 * Tests the ad manager and level list scripts against the stub engine and ad SDK. A static
 * constructor loads a two-script first scene once, with one ad manager shared by every test, and
 * keeps what that load printed. Tests call the manager directly or read that log. Capture collects
 * standard output so tests can look for the stub SDK's printed lines. Level-list tests build a
 * fresh object each time and assign only the fields they need.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

// One class, so that every test shares the one ad manager, as the game does.
public class GameTests
{
    static ShowAdmob admob;
    static readonly string startLog;

    /// <summary>
    /// admob is built by hand rather than with AddComponent so that it can join WakesFirst in one
    /// LoadScene call; listed second, its Awake runs after WakesFirst's, and both Starts follow.
    /// </summary>
    static GameTests()
    {
        admob = new ShowAdmob { gameObject = new GameObject("ShowAdmob") };
        startLog = Capture(() => GameObject.LoadScene(new WakesFirst { gameObject = new GameObject("WakesFirst") }, admob));
    }

    // A script of the first scene whose Awake reads Instance before the ad manager's Awake has run.
    class WakesFirst : MonoBehaviour
    {
        void Awake() => ShowAdmob.Instance.hideBanner();
    }

    /// <summary>
    /// Redirects Console.Out to a new writer, so the returned text holds only what act printed.
    /// </summary>
    static string Capture(Action act)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        act();
        return output.ToString();
    }

    static OnEnableListLevel NewListLevel() => new GameObject("ListLevel").AddComponent<OnEnableListLevel>();

    [Fact]
    public void OpeningTheLevelListShowsTheBanner()
    {
        GlobalVariable.regionshowbanneradmob = false;
        OnEnableListLevel list = null;
        // AddComponent runs Awake and Start, so the banner must already be shown when NewListLevel
        // returns.
        var log = Capture(() => list = NewListLevel());
        Assert.True(GlobalVariable.regionshowbanneradmob);
        Assert.Contains("[ads] banner shown", log);
        Assert.Same(list, OnEnableListLevel.instance);
    }

    [Fact]
    public void DisableListLevelLocksTheAssignedPartsAndSkipsTheRest()
    {
        var list = NewListLevel();
        list.ScrollViewLevel = new GameObject("ScrollViewLevel");
        list.btnback = new GameObject("btnback").AddComponent<Button>();
        list.btnshop = new GameObject("btnshop").AddComponent<Button>();
        // btnruby, ruby and boostereffect stay unassigned, so this passes only if DisableListLevel
        // leaves null fields alone instead of throwing.
        list.DisableListLevel();
        Assert.False(list.ScrollViewLevel.activeSelf);
        Assert.False(list.btnback.interactable);
        Assert.False(list.btnshop.interactable);
    }

    [Fact]
    public void EffectsPulseBackToScaleOne()
    {
        var big = new Vector3(2f, 2f, 2f);
        var list = NewListLevel();
        list.ruby = new GameObject("ruby");
        list.boostereffect = new[] { new GameObject("booster0"), new GameObject("booster1") };
        foreach (var g in new[] { list.ruby, list.boostereffect[0], list.boostereffect[1] }) g.transform.localScale = big;
        list.effectRuby();
        list.effectFooster(1);
        Assert.Equal(Vector3.one, list.ruby.transform.localScale);
        Assert.Equal(Vector3.one, list.boostereffect[1].transform.localScale);
        // booster0 keeps scale 2 because effectFooster(1) should touch only index 1; the stub
        // iTween lands at once, so the scales can be checked straight after the calls.
        Assert.Equal(big, list.boostereffect[0].transform.localScale);
    }

    [Fact]
    public void OnlyTheFirstAdManagerLivesAndItsBannerWaitsForTheRegionFlag()
    {
        // The implicit bool is false once Destroy has run, so this shows the shared manager
        // survived while the copy below did not.
        Assert.True(admob.gameObject);
        var copy = new GameObject("ShowAdmob").AddComponent<ShowAdmob>();
        Assert.False(copy.gameObject);
        Assert.Same(admob, ShowAdmob.Instance);
        // The banner is expected to have loaded during the scene load but not shown, since
        // regionshowbanneradmob was still false then.
        Assert.Contains("HandleAdLoaded event received.", startLog);
        Assert.DoesNotContain("[ads] banner shown", startLog);
    }

    [Fact]
    public void ShowAdGrantsOneRewardPerShowAndNoneWithoutAVideo()
    {
        int rewards = 0;
        var onSuccess = new UnityEvent();
        onSuccess.AddListener(() => rewards++);
        admob.RequestRewardVideoAds();
        admob.ShowAd(onSuccess);
        Assert.Equal(1, rewards);

        var id = GlobalVariable.rewardedvideo;
        // With an empty id the stub load fails, so ShowAd must not reward; the id is then restored
        // and a video requested again so later calls find one loaded.
        GlobalVariable.rewardedvideo = "";
        admob.RequestRewardVideoAds();
        admob.ShowAd(onSuccess);
        GlobalVariable.rewardedvideo = id;
        admob.RequestRewardVideoAds();
        Assert.Equal(1, rewards);
    }

    [Fact]
    public void InterstitialWaitsOutItsCooldown()
    {
        var log = Capture(() =>
        {
            admob.ShowInterstitial();
            admob.settimeshowad(-1);
            admob.ShowInterstitial();
            admob.ShowInterstitial();
        });
        // Split gives two pieces only when the text occurs once, so exactly one of the three calls
        // may show an interstitial.
        Assert.Equal(2, log.Split("[ads] interstitial shown").Length);
    }

    [Fact]
    public void HideAndShowBanner()
    {
        // Each call gets its own capture, so each assertion sees only what that call printed.
        Assert.Contains("[ads] banner hidden", Capture(admob.hideBanner));
        Assert.Contains("[ads] banner shown", Capture(admob.showBanner));
    }
}
