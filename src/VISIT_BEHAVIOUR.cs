/// <summary>
/// 访问别人家时的身份：好友或非好友，在屋里或后院
/// </summary>
public enum VISIT_BEHAVIOUR
{
    /// <summary>
    /// The members have no explicit values, so their numbers follow this order.
    /// </summary>
    Friend_House,
    Friend_BackYard,
    NotFriend_House,
    NotFriend_BackYard,
}
