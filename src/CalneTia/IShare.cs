namespace CalneTia
{
    /// <summary>
    /// Platform-independent sharing contract: callers pick and configure a platform through Init,
    /// then share through the same methods whatever the platform. ShareLink documents only type
    /// values 0 and 1.
    /// </summary>
    public interface IShare
    {
        /// <summary>
        /// 初始化分享平台
        /// </summary>
        /// <param name="name">平台名称(wx,qq,weibo MailTo FaceBook)</param>
        /// <param name="json">初始化参数</param>
        /// <param name="obj">待定</param>
        void Init(string name, string json, object obj = null);

        /// <summary>
        /// 分享文本
        /// </summary>
        /// <param name="text">文本内容</param>
        void ShareText(string text);
        /// <summary>
        /// 分享图片
        /// </summary>
        /// <param name="imagePath">图像路径</param>
        /// <param name="text">文本内容</param>
        void ShareImage(string imagePath, string text);
        /// <summary>
        /// 超链接分享
        /// </summary>
        /// <param name="url">超链接URL</param>
        /// <param name="title">标题</param>
        /// <param name="desc">描述</param>
        /// <param name="type">类型:0分享到微信好友，1分享到微信朋友圈</param>
        void ShareLink(string url, string title,string desc, int type);
    }
}
