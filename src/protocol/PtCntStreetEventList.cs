namespace protocol
{
	/// <summary>
	/// List of PtCntStreetEventInfo.
	/// </summary>
	public class PtCntStreetEventList : System.Collections.ArrayList
	{
		public PtCntStreetEventList()
		{
		}
	}
}
