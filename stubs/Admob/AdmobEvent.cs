// Stand-in for the admob plugin's AdmobEvent: event names passed to interstitialEventHandler;
// AdMobAgent only compares with onAdLoaded.
namespace admob
{
    public static class AdmobEvent
    {
        public const string onAdLoaded = "onAdLoaded";
    }
}
