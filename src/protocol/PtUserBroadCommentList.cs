namespace protocol
{
	/// <summary>
	/// List of PtUserBroadCommentInfo.
	/// </summary>
	public class PtUserBroadCommentList : System.Collections.ArrayList
	{
		public PtUserBroadCommentList()
		{
		}
	}
}
