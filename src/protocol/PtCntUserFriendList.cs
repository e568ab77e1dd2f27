namespace protocol
{
	/// <summary>
	/// List of PtCntUserFriendInfo.
	/// </summary>
	public class PtCntUserFriendList : System.Collections.ArrayList
	{
		public PtCntUserFriendList()
		{
		}
	}
}
