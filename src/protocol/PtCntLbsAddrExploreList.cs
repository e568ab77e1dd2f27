namespace protocol
{
	/// <summary>
	/// List of PtCntLbsAddrExploreInfo.
	/// </summary>
	public class PtCntLbsAddrExploreList : System.Collections.ArrayList
	{
		public PtCntLbsAddrExploreList()
		{
		}
	}
}
