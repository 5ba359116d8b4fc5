/*
 * Routes ad requests for a Unity game to AdMob, Unity Ads, Heyzap, Chartboost and AppLovin. One
 * AdsScript in the first scene copies its inspector IDs and order numbers into static fields in
 * Awake and initialises the networks. After short delays it shows an AdMob interstitial and then
 * loads "MainMenu". Later calls go through static methods that read those statics, so they rely on
 * Awake having run first. Until then the IDs are null, the order numbers are 0 and isAdmob is
 * false. Banners and native ads are tracked by string name, so each Show method pairs with a
 * Remove method that passes the same name.
 */
using System.Collections;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using admob;
using ChartboostSDK;

public class AdsScript : MonoBehaviour
{
    /// <summary>
    /// Set to true only when the "RemoveAds" PlayerPref is 1. Nothing in this class sets it back to
    /// false, so it stays true for the rest of the run.
    /// </summary>
    public static bool IsAdRemoved;
    public static bool IsSplashShow = true;
    /// <summary>
    /// Static copies of the inspector IDs, filled in Awake so the static methods can reach them.
    /// Large1 is the unit for the bottom native pair, Small is the unit for the top native pair,
    /// and Intert is the interstitial unit passed to every initAdmob call.
    /// </summary>
    private static string Large1;
    private static string Small;
    private static string Intert;

    /// <summary>
    /// UnityAd is the game ID passed to Advertisement.Initialize, and HeyzapAd is the ID passed to
    /// HeyzapAds.Start. Banner serves the standard and smart banners, while Banner2 serves the
    /// 280x250 and 500x240 sizes.
    /// </summary>
    private static string UnityAd;
    private static string HeyzapAd;
    private static string Banner;
    private static string Banner2;

    /// <summary>
    /// Inspector values that are read only in Awake, so changing them later does not affect the
    /// static copies.
    /// </summary>
    public string Large1Ads;
    public string SmallAds;
    public string IntertAds;

    public string Unity_Ads;
    public string Heyzap_Ad;

    public string Banner_Ad;
    public string Banner_Ad2;

    /// <summary>
    /// Select the network order used by ShowAdOnLevelCompleteOrPause and ShowAdOnLevelFail, which
    /// is described on the first of those methods.
    /// </summary>
    public static int Level_Complete_Ads_Hierarchy;
    public static int Level_Fail_Ads_Hierarchy;

    public int Level_Complete_Ads_Hierarchy1;
    public int Level_Fail_Ads_Hierarchy1;
    /// <summary>
    /// Copied into isAdmob. When isAdmob is false, every AdMob show call in this class is skipped,
    /// but Awake still initialises AdMob and the removeBanner calls still run.
    /// </summary>
    public bool admobOn;
    public static bool isAdmob;

    private void Awake()
    {
        // Both delays run on scaled time, so they fire only because timeScale is reset to 1
        // further down in this Awake. At 2 s an AdMob interstitial is tried, and at 4 s MyLoading
        // opens the main menu.
        Invoke("CallLoadingBanner", 2f);
        Invoke("MyLoading", 4f);

        // The static copies are made before anything below reads them. ShowCenterBanner, for
        // example, needs Banner2 and isAdmob already set.
        Large1 = Large1Ads;
        Small = SmallAds;
        Intert = IntertAds;

        UnityAd = Unity_Ads;
        HeyzapAd = Heyzap_Ad;

        Banner = Banner_Ad;
        Banner2 = Banner_Ad2;

        Level_Complete_Ads_Hierarchy = Level_Complete_Ads_Hierarchy1;
        Level_Fail_Ads_Hierarchy = Level_Fail_Ads_Hierarchy1;
        isAdmob = admobOn;


        Time.timeScale = 1;
        // Clears defaultBanner and the native ads by name before the IsAdRemoved check, so this
        // runs even for players who removed ads.
        RemoveAllAds();
        // GetInt returns 0 when the key is missing, so a fresh install keeps ads on. Only the
        // value 1 turns them off.
        if (PlayerPrefs.GetInt("RemoveAds") == 1)
            IsAdRemoved = true;

        if (IsAdRemoved == false)
        {
            // Caches a Chartboost interstitial early so that hasInterstitial can report one in
            // orders 3 and 4.
            Chartboost.cacheInterstitial(CBLocation.Default);
            // An interstitial is requested here so one may be ready when CallLoadingBanner checks
            // at 2 s.
            Admob.Instance().initAdmob(Banner, Intert);
            Admob.Instance().loadInterstitial();
            Advertisement.Initialize(UnityAd);
            HeyzapAds.Start(HeyzapAd, 0);
            HZVideoAd.Fetch();
            HZInterstitialAd.Fetch();
            HZVideoAd.Fetch();
            // Shows the splash banner under the name "CenterBanner". MyLoading removes it by that
            // name before switching scenes.
            ShowCenterBanner();



        }
    }



    // Update is called once per frame
    void Update()
    {
        // Unity also reports the Android back key as Escape, so back quits the app from wherever
        // this object is active.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// Each banner Show method calls initAdmob again with the unit that fits its size before
    /// showing. Standard and smart sizes use Banner, and the 280x250 and 500x240 sizes use Banner2.
    /// The last argument is the name that the matching Remove method must pass.
    /// </summary>
    public static void ShowSmartBanner()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().initAdmob(Banner, Intert);
            Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "SmartBanner");
        }
    }

    public static void ShowTopLeftBanner()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().initAdmob(Banner, Intert);
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "TopLeftBanner");
        }
    }

    public static void ShowTopRightBanner()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().initAdmob(Banner, Intert);
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "TopRightBanner");
        }
    }
    /// <summary>
    /// Uses Banner2 at 280x250 and the name "BottomLeftBanner", which ShowBottomLeftNativeAd also
    /// uses.
    /// </summary>
    public static void ShowBottomLeftBanner()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().initAdmob(Banner2, Intert);
            Admob.Instance().showBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_LEFT, 0, "BottomLeftBanner");

        }
    }
    public static void ShowBottomRightBanner()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().initAdmob(Banner2, Intert);
            Admob.Instance().showBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "BottomRightBanner");
        }
    }

    public static void ShowCenterBanner()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().initAdmob(Banner2, Intert);
            Admob.Instance().showBannerRelative(new AdSize(500, 240), AdPosition.TOP_CENTER, 0, "CenterBanner");
        }
    }

    /// <summary>
    /// Removes "defaultBanner", a name that no Show method here uses. RemoveAllAds removes it as
    /// well.
    /// </summary>
    public static void RemoveBanner()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
    }
    public static void RemoveTopRightBanner()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeBanner("TopRightBanner");
        }
    }
    public static void RemoveTopLeftBanner()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeBanner("TopLeftBanner");
        }
    }
    public static void RemoveBottomRightBanner()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeBanner("BottomRightBanner");
        }
    }
    public static void RemoveBottomLeftBanner()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeBanner("BottomLeftBanner");
        }
    }

    /// <summary>
    /// MyLoading calls this to take down the splash banner.
    /// </summary>
    public static void RemoveCenterBanner()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeBanner("CenterBanner");
        }
    }

    public static void RemoveSmartBanner()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeBanner("SmartBanner");
        }
    }



    /// <summary>
    /// Instance form of ShowAdmob that CallLoadingBanner can reach. It shows only when AdMob
    /// already reports an interstitial ready.
    /// </summary>
    public void AdmobInter()
    {
        // Loads the next interstitial before showing the ready one.
        if ((IsAdRemoved == false) && Admob.Instance().isInterstitialReady() && isAdmob == true)
        {
            Admob.Instance().loadInterstitial();
            Admob.Instance().showInterstitial();
        }

    }

    /// <summary>
    /// Caches and then immediately requests an interstitial at the same default location that Awake
    /// cached. MyLoading calls this during the splash.
    /// </summary>
    public void ShowChartBoost()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
        Chartboost.showInterstitial(CBLocation.Default);

        print("Ad Shown");
    }

    /// <summary>
    /// Requests a rewarded video at the default location. This class caches only interstitials,
    /// never rewarded videos.
    /// </summary>
    public void ShowChartBoostVideo()
    {
        Chartboost.showRewardedVideo(CBLocation.Default);

        print("Ad Shown");
    }


    /// <summary>
    /// Static twin of AdmobInter that can be called without an instance. It is gated by
    /// IsAdRemoved, AdMob readiness and isAdmob.
    /// </summary>
    public static void ShowAdmob()
    {
        if ((IsAdRemoved == false) && Admob.Instance().isInterstitialReady() && isAdmob == true)
        {
            Admob.Instance().loadInterstitial();
            Admob.Instance().showInterstitial();
        }
    }
    /// <summary>
    /// Not gated by IsAdRemoved. It does not touch the named standard banners such as
    /// "CenterBanner" or "TopLeftBanner", which need their own Remove calls.
    /// </summary>
    public static void RemoveAllAds()
    {
        Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().removeNativeBanner("NativeTop");
        Admob.Instance().removeNativeBanner("NativeTopLeft");
        Admob.Instance().removeNativeBanner("NativeTopRight");
        Admob.Instance().removeNativeBanner("NativeCenter");
        Admob.Instance().removeNativeBanner("NativeBottomLeft");
        Admob.Instance().removeNativeBanner("NativeBottomRight");
    }

    /// <summary>
    /// The hierarchy value picks the network order. 1 is Heyzap video, Heyzap interstitial, AdMob,
    /// then Unity Ads. 2 is Unity Ads, then AdMob. 3 is Unity Ads, Chartboost, then AdMob. 4 is
    /// Chartboost, Unity Ads, Heyzap interstitial, Heyzap video, then AdMob. Any other value,
    /// including the 0 it holds before an AdsScript has woken, shows nothing. The value matches one block
    /// only, so at most one ad is shown per call.
    /// </summary>
    public static void ShowAdOnLevelCompleteOrPause()
    {
        if (IsAdRemoved == false)
        {
            if (AdsScript.Level_Complete_Ads_Hierarchy == 1)
            {
                // For Heyzap, Fetch requests the next ad and Show then plays the one that
                // IsAvailable reported.
                if (HZVideoAd.IsAvailable())
                {
                    HZVideoAd.Fetch();
                    HZVideoAd.Show();
                }
                else if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.Fetch();
                    HZInterstitialAd.Show();
                }
                else if (Admob.Instance().isInterstitialReady())
                {
                    if (isAdmob == true)
                    {
                        Admob.Instance().showInterstitial();
                        Admob.Instance().loadInterstitial();
                    }
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if(AdsScript.isAdmob == true)
                {
                     Admob.Instance().showInterstitial();
                    Admob.Instance().loadInterstitial();
                }
            }

            if (AdsScript.Level_Complete_Ads_Hierarchy == 2)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (Admob.Instance().isInterstitialReady())
                {
                    if (isAdmob == true)
                    {
                        Admob.Instance().showInterstitial();
                        Admob.Instance().loadInterstitial();
                    }
                }
                else if (isAdmob == true)
                {
                     Admob.Instance().showInterstitial();
                    Admob.Instance().loadInterstitial();
                }
            }
            // Order 3 has no unchecked last step, so if none of the three networks is ready,
            // nothing is shown.
            if (AdsScript.Level_Complete_Ads_Hierarchy == 3)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (Chartboost.hasInterstitial(CBLocation.Default))
                {
                    Chartboost.showInterstitial(CBLocation.Default);
                }
                else if (Admob.Instance().isInterstitialReady() && isAdmob == true)
                {
                    Admob.Instance().showInterstitial();
                    Admob.Instance().loadInterstitial();
                }
            }
            // Unlike AdmobInter, the AdMob step here shows first and loads afterwards, as all the
            // AdMob branches in this method do.
            if (AdsScript.Level_Complete_Ads_Hierarchy == 4)
            {
                if (Chartboost.hasInterstitial(CBLocation.Default))
                {
                    Chartboost.showInterstitial(CBLocation.Default);
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.Fetch();
                    HZInterstitialAd.Show();
                }
                else if (HZVideoAd.IsAvailable())
                {
                    HZVideoAd.Fetch();
                    HZVideoAd.Show();
                }
                else if (Admob.Instance().isInterstitialReady() && isAdmob == true)
                {
                    Admob.Instance().showInterstitial();
                    Admob.Instance().loadInterstitial();
                }
            }
        }
    }

    /// <summary>
    /// Uses the same four orders as ShowAdOnLevelCompleteOrPause but reads
    /// Level_Fail_Ads_Hierarchy, so failure can use its own order. For example, with complete set
    /// to 1 and fail set to 3, a completion tries Heyzap video first and a failure tries Unity Ads
    /// first.
    /// </summary>
    public static void ShowAdOnLevelFail()
    {
        if (IsAdRemoved == false)
        {
            if (AdsScript.Level_Fail_Ads_Hierarchy == 1)
            {
                if (HZVideoAd.IsAvailable())
                {
                    HZVideoAd.Fetch();
                    HZVideoAd.Show();
                }
                else if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.Fetch();
                    HZInterstitialAd.Show();
                }
                else if (Admob.Instance().isInterstitialReady())
                {
                    if (isAdmob == true)
                    {
                        Admob.Instance().showInterstitial();
                        Admob.Instance().loadInterstitial();
                    }
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (isAdmob == true)
                {
                     Admob.Instance().showInterstitial();
                    Admob.Instance().loadInterstitial();
                }
            }

            if (AdsScript.Level_Fail_Ads_Hierarchy == 2)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (Admob.Instance().isInterstitialReady())
                {
                    if (isAdmob == true)
                    {
                        Admob.Instance().showInterstitial();
                        Admob.Instance().loadInterstitial();
                    }
                }
                else if (isAdmob == true)
                {
                     Admob.Instance().showInterstitial();
                    Admob.Instance().loadInterstitial();
                }
            }
            // If Unity Ads, Chartboost and AdMob all report not ready, nothing is shown.
            if (AdsScript.Level_Fail_Ads_Hierarchy == 3)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (Chartboost.hasInterstitial(CBLocation.Default))
                {
                    Chartboost.showInterstitial(CBLocation.Default);
                }
                else if (Admob.Instance().isInterstitialReady() && isAdmob == true)
                {
                    Admob.Instance().showInterstitial();
                    Admob.Instance().loadInterstitial();
                }
            }
            // Tries up to five networks, and AdMob is the last one.
            if (AdsScript.Level_Fail_Ads_Hierarchy == 4)
            {
                if (Chartboost.hasInterstitial(CBLocation.Default))
                {
                    Chartboost.showInterstitial(CBLocation.Default);
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.Fetch();
                    HZInterstitialAd.Show();
                }
                else if (HZVideoAd.IsAvailable())
                {
                    HZVideoAd.Fetch();
                    HZVideoAd.Show();
                }
                else if (Admob.Instance().isInterstitialReady() && isAdmob == true)
                {
                    Admob.Instance().showInterstitial();
                    Admob.Instance().loadInterstitial();
                }
            }
        }
    }

    /// <summary>
    /// Places two 280x250 native ads in the bottom corners, using Large1 as the unit. No initAdmob
    /// call is made first. RemoveBothBottomNativeAds or RemoveAllAds removes them by name.
    /// </summary>
    public static void ShowBothBottomNativeAds()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
         Admob.Instance().showNativeBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_LEFT, 0, Large1, "NativeBottomLeft");
         Admob.Instance().showNativeBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, Large1, "NativeBottomRight");
        }
    }

    public static void RemoveBothBottomNativeAds()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeNativeBanner("NativeBottomLeft");
            Admob.Instance().removeNativeBanner("NativeBottomRight");
        }
    }

    /// <summary>
    /// Shows the same standard banner as ShowTopLeftBanner under the same name, so either Remove
    /// method clears it.
    /// </summary>
    public static void ShowTopLeftNativeAd()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().initAdmob(Banner, Intert);
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "TopLeftBanner");
        }
    }

    public static void RemoveTopLeftNativeAd()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeBanner("TopLeftBanner");
        }
    }

    /// <summary>
    /// Same banner and name as ShowTopRightBanner.
    /// </summary>
    public static void ShowTopRightNativeAd()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().initAdmob(Banner, Intert);
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "TopRightBanner");
        }
    }

    public static void RemoveTopRightNativeAd()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeBanner("TopRightBanner");
        }
    }

    /// <summary>
    /// Same banner and name as ShowCenterBanner, which is the splash banner.
    /// </summary>
    public static void ShowCenterNativeAd()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().initAdmob(Banner2, Intert);
            Admob.Instance().showBannerRelative(new AdSize(500, 240), AdPosition.TOP_CENTER, 0, "CenterBanner");
        }
    }

    /// <summary>
    /// Removes "CenterBanner" whether or not IsAdRemoved is set.
    /// </summary>
    public static void RemoveCenterNativeAd()
    {
        Admob.Instance().removeBanner("CenterBanner");
    }

    /// <summary>
    /// Places two 280x80 native ads in the top corners, using Small as the unit.
    /// RemoveBothNativeSmallAds or RemoveAllAds removes them.
    /// </summary>
    public static void ShowBothNativeSmallAds()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().showNativeBannerRelative(new AdSize(280, 80), AdPosition.TOP_LEFT, 0, Small, "NativeTopLeft");
            Admob.Instance().showNativeBannerRelative(new AdSize(280, 80), AdPosition.TOP_RIGHT, 0, Small, "NativeTopRight");
        }
    }

    /// <summary>
    /// Not gated by IsAdRemoved.
    /// </summary>
    public static void RemoveBothNativeSmallAds()
    {
        Admob.Instance().removeNativeBanner("NativeTopLeft");
        Admob.Instance().removeNativeBanner("NativeTopRight");
    }

    /// <summary>
    /// Same banner and name as ShowBottomLeftBanner.
    /// </summary>
    public static void ShowBottomLeftNativeAd()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().initAdmob(Banner2, Intert);
            Admob.Instance().showBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_LEFT, 0, "BottomLeftBanner");

        }
    }
    public static void RemoveBottomLeftNativeAd()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeBanner("BottomLeftBanner");
        }
    }

    /// <summary>
    /// Same banner and name as ShowBottomRightBanner.
    /// </summary>
    public static void ShowBottomRightNativeAd()
    {
        if ((IsAdRemoved == false) && isAdmob == true)
        {
            Admob.Instance().initAdmob(Banner2, Intert);
            Admob.Instance().showBannerRelative(new AdSize(280, 250), AdPosition.BOTTOM_RIGHT, 0, "BottomRightBanner");
        }
    }
    public static void RemoveBottomRightNativeAd()
    {
        if (IsAdRemoved == false)
        {
            Admob.Instance().removeBanner("BottomRightBanner");
        }
    }

    /// <summary>
    /// Shows the default Unity Ads placement without checking readiness or IsAdRemoved. UnityCall
    /// is the checked form.
    /// </summary>
    public void Unity()
    {
        Advertisement.Show();
    }
    /// <summary>
    /// Shows without fetching first and without checking IsAvailable.
    /// </summary>
    public void Heyzap()
    {
        HZInterstitialAd.Show();
    }
    /// <summary>
    /// Shows an AdMob interstitial, gated by readiness and isAdmob but not by IsAdRemoved, then
    /// loads the next one.
    /// </summary>
    public static void ShowStartApp()
    {
        if (Admob.Instance().isInterstitialReady() && isAdmob == true)
        {
             Admob.Instance().showInterstitial();
            Admob.Instance().loadInterstitial();
        }
    }
    /// <summary>
    /// Shows an AppLovin interstitial and then preloads the next one. It has no gates.
    /// </summary>
    public void Applovin()
    {
        AppLovin.ShowInterstitial();
        AppLovin.PreloadInterstitial();
    }
    IEnumerator Loading()
    {
        yield return new WaitForSeconds(2f);
        AdmobInter();
        SceneManager.LoadScene("MainMenu");
    }
    /// <summary>
    /// Invoked 4 s after Awake. It removes the splash banner and requests a Chartboost interstitial
    /// before replacing the scene with "MainMenu".
    /// </summary>
    void MyLoading()
    {
        print(Application.loadedLevelName);
        RemoveCenterBanner();
        ShowChartBoost();
        SceneManager.LoadScene("MainMenu");
    }

    /// <summary>
    /// Parameterless wrapper so that Invoke can reach AdmobInter by name 2 s after Awake.
    /// </summary>
    void CallLoadingBanner()
    {
        AdmobInter();
    }

    /// <summary>
    /// Does the same as AdmobInter but ignores IsAdRemoved and isAdmob. Only AdMob readiness is
    /// checked.
    /// </summary>
    public void StartAppCall()
    {
        if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().loadInterstitial();
            Admob.Instance().showInterstitial();
        }
    }

    /// <summary>
    /// Identical to StartAppCall: it checks readiness only, then loads and shows.
    /// </summary>
    public void AdmobCall()
    {
        if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().loadInterstitial();
            Admob.Instance().showInterstitial();
        }
    }
    /// <summary>
    /// Shows Unity Ads only when it reports ready, but ignores IsAdRemoved.
    /// </summary>
    public void UnityCall()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

}
