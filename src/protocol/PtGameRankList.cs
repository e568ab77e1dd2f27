namespace protocol
{
	/// <summary>
	/// List of PtGameRankInfo.
	/// </summary>
	public class PtGameRankList : System.Collections.ArrayList
	{
		public PtGameRankList()
		{
		}
	}
}
