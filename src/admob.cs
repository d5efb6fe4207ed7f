/*
 * When the object starts, it builds an ad request with test devices registered and loads a
 * smart-size banner anchored to the bottom of the screen.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class admob : MonoBehaviour
{
	// Use this for initialization
	void Start()
    {
          showBannerAd();

    }

    private void showBannerAd()
    {
        string adUnitId = "ca-app-pub-0000000000000000~0000000000";
        
        AdRequest request = new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).AddTestDevice("ca-app-pub-0000000000000000/0000000000").Build();

        BannerView bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        bannerView.LoadAd(request);
    }
}
