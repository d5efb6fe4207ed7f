// Stand-ins for Unity Ads and Google Mobile Ads: they print what they are asked and show no ad.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static string shown;
        public static void Initialize(string gameId) => Console.WriteLine("ads: initialize " + gameId);
        public static void Show(string placementId) => Console.WriteLine("ads: show " + (shown = placementId));
    }
}

namespace GoogleMobileAds.Api
{
    public enum AdSize { SmartBanner }

    public enum AdPosition { Bottom }

    public class AdRequest : List<string>
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder : AdRequest
        {
            public Builder AddTestDevice(string deviceId) { Add(deviceId); return this; }
            /// <summary>
            /// Build hands back the builder itself as the request, where the library's Build makes
            /// a new AdRequest.
            /// </summary>
            public AdRequest Build() => this;
        }
    }

    public class BannerView(string adUnitId, AdSize size, AdPosition position)
    {
        public static string loaded;
        public void LoadAd(AdRequest request) => Console.WriteLine(loaded = $"ads: banner {adUnitId} {size} {position}, test devices {string.Join(", ", request)}");
    }
}
