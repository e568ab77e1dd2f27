namespace protocol
{
	/// <summary>
	/// List of PtUserRankInfo.
	/// </summary>
	public class PtUserRankList : System.Collections.ArrayList
	{
		public PtUserRankList()
		{
		}
	}
}
