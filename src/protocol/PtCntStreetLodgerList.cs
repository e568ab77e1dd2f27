namespace protocol
{
	/// <summary>
	/// List of PtCntStreetLodgerInfo.
	/// </summary>
	public class PtCntStreetLodgerList : System.Collections.ArrayList
	{
		public PtCntStreetLodgerList()
		{
		}
	}
}
