/// <summary>
/// 广告的播放方式。名字即发给服务器的广告标记 (AdsMode.AdsTapjoy.ToString())。
/// </summary>
public enum AdsMode
{
    AdsAdmob,
    AdsUnity,
    AdsTapjoy,
}
