// Stand-ins for the ad SDKs that AdsScript calls: the AdMob plugin (admob), Heyzap, Chartboost,
// Unity Ads (UnityEngine.Advertisements) and AppLovin. Plain, with no network and no real ads:
// loading or fetching makes one ad ready, showing one prints an `ad` line and uses it up, banners
// are kept by name until removed. AdNetworks holds that state for the tests to read.
using System.Collections.Generic;
using UnityEngine;

namespace StandIns
{
    public static class AdNetworks
    {
        /// <summary>Every ad shown, in order, such as "admob interstitial".</summary>
        public static readonly List<string> Shown = new List<string>();
        /// <summary>Banners and native ads on screen, by name.</summary>
        public static readonly Dictionary<string, string> Banners = new Dictionary<string, string>();
        static readonly Dictionary<string, int> ready = new Dictionary<string, int>();

        public static void Reset()
        {
            Shown.Clear(); Banners.Clear(); ready.Clear();
        }

        internal static void Load(string ad)
        {
            // Here a load takes effect at once and never fails, unlike the ad networks' own SDKs,
            // which fetch ads over the network.
            ready[ad] = Count(ad) + 1;
            Engine.Say("ad loaded " + ad);
        }

        internal static bool IsReady(string ad) => Count(ad) > 0;

        internal static bool Show(string ad)
        {
            if (!IsReady(ad)) return false;
            ready[ad]--;
            Shown.Add(ad);
            Engine.Say("ad showed " + ad);
            return true;
        }

        internal static void ShowBanner(string name, string what)
        {
            Banners[name] = what;
            Engine.Say("ad showed " + name + " (" + what + ")");
        }

        internal static void Remove(string name)
        {
            if (Banners.Remove(name)) Engine.Say("ad removed " + name);
        }

        static int Count(string ad) => ready.TryGetValue(ad, out var n) ? n : 0;
    }
}

namespace admob
{
    using StandIns;

    public enum AdPosition { TOP_CENTER, TOP_LEFT, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_RIGHT }

    public sealed class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize(-1, -2);
        public static readonly AdSize Banner = new AdSize(320, 50);
        readonly int width, height;
        public AdSize(int width, int height) { this.width = width; this.height = height; }
        public override string ToString() => this == SmartBanner ? "smart" : width + "x" + height;
    }

    public sealed class Admob
    {
        static readonly Admob instance = new Admob();
        string units;

        public static Admob Instance() => instance;

        public void initAdmob(string bannerId, string interstitialId)
        {
            if (units == bannerId + "/" + interstitialId) return;
            units = bannerId + "/" + interstitialId;
            Engine.Say("ad initialised admob " + units);
        }

        public void loadInterstitial() => AdNetworks.Load("admob interstitial");
        public bool isInterstitialReady() => AdNetworks.IsReady("admob interstitial");
        public void showInterstitial() => AdNetworks.Show("admob interstitial");

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name) =>
            AdNetworks.ShowBanner(name, "admob " + size + " " + position + " " + units);

        public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string unitId, string name) =>
            AdNetworks.ShowBanner(name, "admob native " + size + " " + position + " " + unitId);

        public void removeBanner(string name) => AdNetworks.Remove(name);
        public void removeNativeBanner(string name) => AdNetworks.Remove(name);
    }
}

namespace Heyzap
{
    using StandIns;

    public static class HeyzapAds
    {
        public static void Start(string publisherId, int options) => Engine.Say("ad initialised heyzap " + publisherId);
    }

    public static class HZVideoAd
    {
        public static void Fetch() => AdNetworks.Load("heyzap video");
        public static bool IsAvailable() => AdNetworks.IsReady("heyzap video");
        public static void Show() => AdNetworks.Show("heyzap video");
    }

    public static class HZInterstitialAd
    {
        public static void Fetch() => AdNetworks.Load("heyzap interstitial");
        public static bool IsAvailable() => AdNetworks.IsReady("heyzap interstitial");
        public static void Show() => AdNetworks.Show("heyzap interstitial");
    }
}

namespace ChartboostSDK
{
    using StandIns;

    public sealed class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location) => AdNetworks.Load("chartboost interstitial");
        public static bool hasInterstitial(CBLocation location) => AdNetworks.IsReady("chartboost interstitial");
        public static void showInterstitial(CBLocation location) => AdNetworks.Show("chartboost interstitial");
        public static void showRewardedVideo(CBLocation location) => AdNetworks.Show("chartboost rewarded video");
    }
}

namespace UnityEngine.Advertisements
{
    using StandIns;

    /// <summary>Unity Ads loads its next ad by itself once initialised and after each show.</summary>
    public static class Advertisement
    {
        public static void Initialize(string gameId)
        {
            Engine.Say("ad initialised unity ads " + gameId);
            // In this stub an ad is ready as soon as Initialize returns, whereas Unity Ads gets
            // its first ad over the network later.
            AdNetworks.Load("unity ads");
        }

        public static bool IsReady() => AdNetworks.IsReady("unity ads");

        public static void Show()
        {
            if (AdNetworks.Show("unity ads")) AdNetworks.Load("unity ads");
        }
    }
}

public static class AppLovin
{
    public static void PreloadInterstitial() => StandIns.AdNetworks.Load("applovin interstitial");
    public static void ShowInterstitial() => StandIns.AdNetworks.Show("applovin interstitial");
}
