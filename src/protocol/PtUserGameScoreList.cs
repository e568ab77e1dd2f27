namespace protocol
{
	/// <summary>
	/// List of PtUserGameScoreInfo.
	/// </summary>
	public class PtUserGameScoreList : System.Collections.ArrayList
	{
		public PtUserGameScoreList()
		{
		}
	}
}
