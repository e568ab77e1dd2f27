namespace protocol
{
	/// <summary>
	/// List of PtStreetFightRankInfo.
	/// </summary>
	public class PtStreetFightRankList : System.Collections.ArrayList
	{
		public PtStreetFightRankList()
		{
		}
	}
}
