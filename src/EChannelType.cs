/// <summary>
/// 免费体力的广告渠道。名字即发给服务器的广告标记 (EChannelType.Unity.ToString())。
/// </summary>
public enum EChannelType
{
    UnKnow,
    Unity,
    Tapjoy,
    CommunityApp,
}
