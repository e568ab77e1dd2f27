namespace protocol
{
	/// <summary>
	/// List of PtUserGatherInfo.
	/// </summary>
	public class PtUserGatherList : System.Collections.ArrayList
	{
		public PtUserGatherList()
		{
		}
	}
}
