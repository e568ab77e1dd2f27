namespace protocol
{
	/// <summary>
	/// List of PtCntUserBroadInfo.
	/// </summary>
	public class PtCntUserBroadList : System.Collections.ArrayList
	{
		public PtCntUserBroadList()
		{
		}
	}
}
