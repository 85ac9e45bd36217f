/*
 * Drives AdManager's MoPub interstitial calls by setting the selected level and the MoPubManager
 * state directly, then reading the captured log for request and show lines. A second test covers
 * the AdMob banner, an Upsight content request through a tagged manager object, and the log line
 * of the failed-load handler. Load always sets the state to NONE before loading, and Show always
 * sets it to LOADED before showing, so each helper call starts from a known state. The direct
 * AdManager calls in between keep whatever state the previous call left.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdTests
{
    static string Load(int level)
    {
        Constants.Selected_Level = level;
        MoPubManager.INTERSTITIAL_AD_STATE = MoPubManager.INTERSTITIAL_STATES.NONE;
        return TestHost.Capture(AdManager.LoadMopub);
    }

    static string Show(int level)
    {
        Constants.Selected_Level = level;
        MoPubManager.INTERSTITIAL_AD_STATE = MoPubManager.INTERSTITIAL_STATES.LOADED;
        return TestHost.Capture(AdManager.ShowMopub);
    }

    [Fact]
    public void MopubLoadsAndShowsByLevel_NothingShowsWithAdsRemoved()
    {
        EngineHost.Reset();
        // Levels 4 and 7 are expected to request the video unit, level 5 the all-interstitial
        // unit, and level 1 nothing.
        Assert.Contains("[MoPub] request " + AdManager.MP_VIDEO, Load(4));
        Assert.Contains("[MoPub] request " + AdManager.MP_VIDEO, Load(7));
        Assert.Contains("[MoPub] request " + AdManager.MP_AllInterstitial, Load(5));
        // The state is not reset here, so whatever state the level 5 load left must keep a second
        // load from sending any request.
        Constants.Selected_Level = 4;
        Assert.DoesNotContain("[MoPub]", TestHost.Capture(AdManager.LoadMopub));
        Assert.DoesNotContain("[MoPub]", Load(1));

        // Level 3 shows the all-interstitial unit and level 4 the video unit, each after a load
        // for that level.
        Load(3);
        Assert.Contains("[MoPub] show " + AdManager.MP_AllInterstitial, TestHost.Capture(AdManager.ShowMopub));
        Load(4);
        Assert.Contains("[MoPub] show " + AdManager.MP_VIDEO, TestHost.Capture(AdManager.ShowMopub));
        // A show returns the state to NONE, so an immediate second show sends nothing.
        Assert.Equal(MoPubManager.INTERSTITIAL_STATES.NONE, MoPubManager.INTERSTITIAL_AD_STATE);
        Assert.DoesNotContain("[MoPub]", TestHost.Capture(AdManager.ShowMopub));

        // With AdsRemoved saved as 1, nothing is shown even though the state is LOADED.
        PlayerPrefs.SetInt("AdsRemoved", 1);
        Assert.DoesNotContain("[MoPub]", Show(6));
    }

    [Fact]
    public void BannerShowsAndHides_ContentRequestsReachUpsight_HandlersLog()
    {
        EngineHost.Reset();
        AdManager.bannerView = new BannerView();
        AdManager.ShowAdmobBanner();
        Assert.True(AdManager.bannerView.IsShown);
        AdManager.HideAdmobBanner();
        Assert.False(AdManager.bannerView.IsShown);

        // ShowPHContent is expected to reach the UpsightAdmanager found through the UpsightManager
        // tag.
        TestHost.Add<UpsightAdmanager>("Upsight").gameObject.tag = "UpsightManager";
        Assert.Contains("content request " + AdManager.PH_STOREOPEN, TestHost.Capture(() => AdManager.ShowPHContent(AdManager.PH_STOREOPEN)));

        string logged = TestHost.Capture(() => new AdManager().HandleInterstitialFailedToLoad(null, new AdFailedToLoadEventArgs { Message = "No fill" }));
        Assert.Contains("HandleInterstitialFailedToLoad event received with message: No fill", logged);
    }
}
