/// <summary>
/// State of NetBase's link to the game server. NetControl pumps NetBase.update() only in Connect.
/// </summary>
public enum NetState
{
    Disconnect,
    Connecting,
    Connect,
}
