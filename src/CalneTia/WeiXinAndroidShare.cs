namespace CalneTia
{
    /// <summary>
    /// 微信分享的 Android 实现: Java 插件 com.solrotor.plugin.WeiXinShare。
    /// </summary>
    public class WeiXinAndroidShare : AndroidShare
    {
        public WeiXinAndroidShare() : base("com.solrotor.plugin.WeiXinShare")
        {
        }
    }
}
