// Stand-in for the admob plugin's AdSize; AdMobAgent only uses Banner.
namespace admob
{
    public enum AdSize
    {
        Banner
    }
}
