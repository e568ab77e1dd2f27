/// <summary>
/// 微信分享的场景，以 int 传给 IShare.ShareLink。
/// </summary>
public enum WXSceneType
{
    /// <summary>
    /// 微信好友
    /// </summary>
    Session = 0,
}
