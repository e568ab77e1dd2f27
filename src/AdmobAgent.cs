/*
 * Wraps the Admob plugin so the game can show or remove one bottom-centered banner and show
 * interstitials. The constructor picks the IDs by platform, initializes the plugin and subscribes
 * to interstitial events.
 */
using System;
using UnityEngine;
using admob;

public class AdMobAgent 
{
	private Admob ad;

    public AdMobAgent()
	{
        ad = Admob.Instance();

        String admobBannerID = Application.platform == RuntimePlatform.Android ? "YOUR_ADMOB_ANDROID_BANNER_ID" : "YOUR_ADMOB_OTHER_BANNER_ID" ;
        
        String admobInterstitialID = Application.platform == RuntimePlatform.Android ? "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID" : "YOUR_ADMOB_OTHER_INTERSTITIAL_ID" ;

        ad.initAdmob (admobBannerID, admobInterstitialID);
		ad.interstitialEventHandler += onInterstitialEvent;
	}

    public void ShowBannerAd()
    {
        ad.showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
    }

    public void HideBannerAd()
    {
        ad.removeBanner("defaultBanner");
    }

    /// <summary>
    /// When no interstitial is ready, this only starts a load, and onInterstitialEvent shows the ad
    /// once it has loaded.
    /// </summary>
    public void ShowInterstitialAd()
    {
        if (ad.isInterstitialReady())
        {
            ad.showInterstitial();
        }
        else
        {
            ad.loadInterstitial();
        }
    }

    /// <summary>
    /// Every onAdLoaded event shows the interstitial, and every other event is ignored.
    /// </summary>
    void onInterstitialEvent(string eventName, string msg)
    {
        if (eventName == AdmobEvent.onAdLoaded)
        {
            //shows admob interstatial ad when it's loaded
            ad.showInterstitial();
        }
    }
}
