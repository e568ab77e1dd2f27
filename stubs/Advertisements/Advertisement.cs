// Stand-in for Unity Ads' UnityEngine.Advertisements.Advertisement (called by UnityAdsAgent):
// there is no ad service, so Initialize does not initialize, no ad is ready, and Show ends with
// ShowResult.Failed. Only a test's own SetReadyForTest makes an ad ready.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static ShowResult? readyAdResult;

        // Test hook: result = an ad is ready (and initialized), and showing it ends with that
        // result; null = back to no ad.
        public static void SetReadyForTest(ShowResult? result)
        {
            readyAdResult = result;
        }

        public static bool isInitialized
        {
            get { return readyAdResult.HasValue; }
        }

        public static void Initialize(string gameId)
        {
        }

        public static bool IsReady()
        {
            return readyAdResult.HasValue;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult result = readyAdResult ?? ShowResult.Failed;
            if (options != null && options.resultCallback != null)
                options.resultCallback(result);
        }
    }
}
