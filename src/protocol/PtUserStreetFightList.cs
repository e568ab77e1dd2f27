namespace protocol
{
	/// <summary>
	/// List of PtUserStreetFightInfo.
	/// </summary>
	public class PtUserStreetFightList : System.Collections.ArrayList
	{
		public PtUserStreetFightList()
		{
		}
	}
}
