namespace protocol
{
	/// <summary>
	/// List of PtCntUserVisitedLogInfo.
	/// </summary>
	public class PtCntUserVisitedLogList : System.Collections.ArrayList
	{
		public PtCntUserVisitedLogList()
		{
		}
	}
}
