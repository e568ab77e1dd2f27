// Stand-in for Unity Ads' UnityEngine.Advertisements.ShowOptions: resultCallback gets how the ad
// ended.
using System;

namespace UnityEngine.Advertisements
{
    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }
}
