namespace protocol
{
	/// <summary>
	/// List of PtUserVisitedLogInfo.
	/// </summary>
	public class PtUserVisitedLogList : System.Collections.ArrayList
	{
		public PtUserVisitedLogList()
		{
		}
	}
}
