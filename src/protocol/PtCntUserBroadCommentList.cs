namespace protocol
{
	/// <summary>
	/// List of PtCntUserBroadCommentInfo.
	/// </summary>
	public class PtCntUserBroadCommentList : System.Collections.ArrayList
	{
		public PtCntUserBroadCommentList()
		{
		}
	}
}
