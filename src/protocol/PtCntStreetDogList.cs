namespace protocol
{
	/// <summary>
	/// List of PtCntStreetDogInfo.
	/// </summary>
	public class PtCntStreetDogList : System.Collections.ArrayList
	{
		public PtCntStreetDogList()
		{
		}
	}
}
