namespace protocol
{
	/// <summary>
	/// List of PtAdScoreInfo.
	/// </summary>
	public class PtAdScoreList : System.Collections.ArrayList
	{
		public PtAdScoreList()
		{
		}
	}
}
