namespace protocol
{
	/// <summary>
	/// List of PtOnlineUserInfo.
	/// </summary>
	public class PtOnlineUserList : System.Collections.ArrayList
	{
		public PtOnlineUserList()
		{
		}

		/// <summary>
		/// Typed indexer: callers read list[i].UserID without a cast.
		/// </summary>
		public new PtOnlineUserInfo this[int index]
		{
			get { return (PtOnlineUserInfo)base[index]; }
		}
	}
}
