namespace CalneTia
{
    /// <summary>
    /// 微博分享的 Android 实现: Java 插件 com.solrotor.plugin.WeiboShare。
    /// </summary>
    public class WeiboAndroidShare : AndroidShare
    {
        public WeiboAndroidShare() : base("com.solrotor.plugin.WeiboShare")
        {
        }
    }
}
