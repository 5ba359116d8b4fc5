/*
 * Checks the single rules the player journeys rest on: which ad network each hierarchy picks, what
 * purchases and owned items change, and how level numbers steer winning, parking and the patient.
 * Ready empties AdNetworks and then makes only the named networks ready, so a theory row fixes
 * exactly what is available before AdsScript chooses. The other tests drive scenes through Host
 * and commands as JobTests do and read PlayerPrefs, objects and Lines.
 */
using System;
using System.Linq;
using admob;
using ChartboostSDK;
using Heyzap;
using StandIns;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>The branches that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    static void Ready(string networks)
    {
        // Reset clears the Shown list too, so each Ready call gives a fresh single-ad check.
        AdNetworks.Reset();
        // Empty entries are dropped, so an empty string readies no network.
        foreach (var network in networks.Split(',', StringSplitOptions.RemoveEmptyEntries))
        {
            if (network == "heyzap video") HZVideoAd.Fetch();
            if (network == "heyzap interstitial") HZInterstitialAd.Fetch();
            if (network == "admob") Admob.Instance().loadInterstitial();
            if (network == "unity") Advertisement.Initialize("unity-game-id");
            if (network == "chartboost") Chartboost.cacheInterstitial(CBLocation.Default);
        }
    }

    /// <summary>
    /// Each row lists the ready networks and the one expected; for hierarchy 4, "heyzap
    /// video,admob" gives the Heyzap video because chartboost, unity and Heyzap interstitial are
    /// not ready. Hierarchy 0 shows nothing even with all ready.
    /// </summary>
    [Theory]
    [InlineData(1, "heyzap video,heyzap interstitial,admob,unity", "heyzap video")]
    [InlineData(1, "heyzap interstitial,admob", "heyzap interstitial")]
    [InlineData(1, "admob,unity", "admob interstitial")]
    [InlineData(1, "unity", "unity ads")]
    [InlineData(2, "unity,admob", "unity ads")]
    [InlineData(2, "admob", "admob interstitial")]
    [InlineData(3, "chartboost,admob", "chartboost interstitial")]
    [InlineData(3, "admob", "admob interstitial")]
    [InlineData(4, "chartboost,unity,heyzap interstitial", "chartboost interstitial")]
    [InlineData(4, "unity,heyzap interstitial", "unity ads")]
    [InlineData(4, "heyzap interstitial,heyzap video", "heyzap interstitial")]
    [InlineData(4, "heyzap video,admob", "heyzap video")]
    [InlineData(0, "heyzap video,heyzap interstitial,admob,unity,chartboost", null)]
    public void AdHierarchiesPickTheFirstReadyNetwork(int hierarchy, string ready, string expected)
    {
        AdsScript.isAdmob = true;
        AdsScript.Level_Complete_Ads_Hierarchy = AdsScript.Level_Fail_Ads_Hierarchy = hierarchy;
        Ready(ready);
        AdsScript.ShowAdOnLevelCompleteOrPause();
        Assert.Equal(expected, Shown.SingleOrDefault());
        // Readied again so the fail call is judged on its own, with the same networks, against the
        // same expected ad.
        Ready(ready);
        AdsScript.ShowAdOnLevelFail();
        Assert.Equal(expected, Shown.SingleOrDefault());
    }

    [Fact]
    public void NoInterstitialWhileRemoveAdsIsOwned()
    {
        // With IsAdRemoved set, no call shows an ad, not even the direct AdMob one, though every
        // network is ready.
        AdsScript.isAdmob = AdsScript.IsAdRemoved = true;
        AdsScript.Level_Complete_Ads_Hierarchy = AdsScript.Level_Fail_Ads_Hierarchy = 1;
        Ready("heyzap video,admob,unity");
        AdsScript.ShowAdOnLevelCompleteOrPause();
        AdsScript.ShowAdOnLevelFail();
        AdsScript.ShowAdmob();
        Assert.Empty(Shown);
    }

    [Fact]
    public void ApprovedPurchasesGrantTheirProducts()
    {
        PlayerPrefs.SetInt("Coins", 500);
        Host.Start(1);
        Run("wait 0.05");
        // one_th_coins completes and adds 1000 coins: 500 becomes 1500.
        Assert.Equal(PurchaseProcessingResult.Complete, UnityPurchasing.Approve("one_th_coins"));
        Assert.Equal(1500, PlayerPrefs.GetInt("Coins"));

        // unlock_levels reloads MainMenu, giving a second "scene MainMenu" line, with buttons open
        // up to 9 and 10 still closed.
        UnityPurchasing.Approve("unlock_levels");
        Run("wait 0.1");
        Assert.Equal(2, Lines.Count(l => l == "scene MainMenu"));
        Assert.True(Get<Button>("LevelButton9").interactable && !Get<Button>("LevelButton10").interactable);

        AdsScript.isAdmob = true;
        AdsScript.ShowBottomRightBanner();
        // remove_ads closes open banners at once; 2.1 seconds later the pref is 1 and the game is
        // back at Splash.
        UnityPurchasing.Approve("remove_ads");
        Assert.Empty(AdNetworks.Banners);
        Run("wait 2.1");
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
        Assert.Equal("Splash", Engine.SceneName);
        // Only lines after the Splash reload are searched, since ads started before the purchase.
        Assert.DoesNotContain(Lines.SkipWhile(l => l != "scene Splash"), l => l.StartsWith("ad initialised"));
        Assert.DoesNotContain("admob interstitial", Shown);
    }

    [Fact]
    public void ParkImageFillsWhenSlowAndDrainsWhenFast()
    {
        PlayLevel(0);
        // At speed 12 the park image stays hidden; at 0.5 it fills to about 0.3 in a second, and
        // at speed 1 it drains to about 0.15 in the next.
        Run("RCC_CarControllerV3.speed 12", "enter PickUp", "wait 1");
        Assert.False(On("ParkImage"));
        Run("RCC_CarControllerV3.speed 0.5", "wait 1");
        Assert.InRange(Get<Image>("ParkImage").fillAmount, 0.29f, 0.31f);
        Run("RCC_CarControllerV3.speed 1", "wait 1");
        Assert.InRange(Get<Image>("ParkImage").fillAmount, 0.14f, 0.16f);
    }

    /// <summary>
    /// A win raises MissionCheck by one only when it equals the level (4 to 5, while 7 stays 7);
    /// level 19 still raises it to 20 but hides Next.
    /// </summary>
    [Theory]
    [InlineData(4, 4, 5, true)]
    [InlineData(4, 7, 7, true)]
    [InlineData(19, 19, 20, false)]
    public void WinUnlocksTheNextMissionOnlyFromTheLatestAndHidesNextOnTheLastLevel(int level, int mission, int next, bool nextShown)
    {
        PlayerPrefs.SetInt("MissionCheck", mission);
        PlayLevel(level);
        Run("GamePlay.Win true", "wait 0.05");
        Assert.Equal(next, PlayerPrefs.GetInt("MissionCheck"));
        Assert.Equal(nextShown, On("NextButton"));
        Run("wait 8");
        Assert.True(On("LevelCompletePanel") && Time.timeScale < 0.001f);
    }

    [Fact]
    public void LevelFiveWaitsForItsInstructionsAndEndsOnTheSliderPanel()
    {
        // Level 5 shows its instructions and a blank timer until InstExit; a second later the
        // timer reads 85.
        PlayLevel(5);
        Run("wait 1");
        Assert.True(On("InstructionPanel"));
        Assert.Equal("", Get<Text>("TimerText").text);
        Run("GamePlay.InstExit", "wait 1");
        Assert.Equal("85", Get<Text>("TimerText").text);
        // Its drop point opens the slider panel without Complete1, and the complete panel replaces
        // it 3 seconds later.
        Run("GamePlay.Drop true", "wait 0.05", "enter DropPoint");
        Assert.True(On("SliderPanel") && !On("Complete1"));
        Run("wait 3");
        Assert.True(!On("SliderPanel") && On("LevelCompletePanel"));
    }

    /// <summary>
    /// After the drop, level 3 shows a man, level 5 a woman and level 4 neither.
    /// </summary>
    [Theory]
    [InlineData(3, true, false)]
    [InlineData(5, false, true)]
    [InlineData(4, false, false)]
    public void PatientOnBoardIsAManOrAWomanByLevel(int level, bool man, bool female)
    {
        PlayLevel(level);
        Run("GamePlay.Drop true", "wait 0.05");
        Assert.Equal(man, On("Man"));
        Assert.Equal(female, On("Female"));
    }

    [Theory]
    [InlineData(0, 8, true, true)]
    [InlineData(1, 9, false, false)]
    public void StoreButtonsAreDisabledOnceOwned(int removeAds, int mission, bool removeOpen, bool unlockOpen)
    {
        // Not owning RemoveAds with MissionCheck 8 leaves both store buttons and their animations
        // on; owning it with MissionCheck 9 turns all four off.
        PlayerPrefs.SetInt("RemoveAds", removeAds);
        PlayerPrefs.SetInt("MissionCheck", mission);
        Host.Start(1);
        Assert.Equal(removeOpen, Get<Button>("RemoveAdsButton").interactable);
        Assert.Equal(removeOpen, Get<Animator>("RemoveAdsButton").enabled);
        Assert.Equal(unlockOpen, Get<Button>("UnlockLevelsButton").interactable);
        Assert.Equal(unlockOpen, Get<Animator>("UnlockLevelsButton").enabled);
    }
}
