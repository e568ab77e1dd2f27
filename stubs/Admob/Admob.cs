// Stand-in for the admob plugin's Admob (called by AdMobAgent): there is no ad network, so no
// banner or interstitial is ever shown or loaded, and no event fires by itself.
using System;

namespace admob
{
    public class Admob
    {
        static readonly Admob admob = new Admob();

#pragma warning disable 0067 // no ad ever loads, so nothing raises it
        public event Action<string, string> interstitialEventHandler;
#pragma warning restore 0067

        public static Admob Instance()
        {
            return admob;
        }

        public void initAdmob(string bannerId, string interstitialId)
        {
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
        }

        public void removeBanner(string instanceName)
        {
        }

        public bool isInterstitialReady()
        {
            return false;
        }

        public void loadInterstitial()
        {
        }

        public void showInterstitial()
        {
        }
    }
}
