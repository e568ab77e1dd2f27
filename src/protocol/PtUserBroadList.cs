namespace protocol
{
	/// <summary>
	/// List of PtUserBroadInfo.
	/// </summary>
	public class PtUserBroadList : System.Collections.ArrayList
	{
		public PtUserBroadList()
		{
		}
	}
}
