// Stand-in for the admob plugin's AdPosition; AdMobAgent only uses BOTTOM_CENTER.
namespace admob
{
    public enum AdPosition
    {
        BOTTOM_CENTER
    }
}
