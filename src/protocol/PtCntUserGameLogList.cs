namespace protocol
{
	/// <summary>
	/// List of PtCntUserGameLogInfo.
	/// </summary>
	public class PtCntUserGameLogList : System.Collections.ArrayList
	{
		public PtCntUserGameLogList()
		{
		}
	}
}
