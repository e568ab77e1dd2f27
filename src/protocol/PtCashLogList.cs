namespace protocol
{
	/// <summary>
	/// List of PtCashLogInfo.
	/// </summary>
	public class PtCashLogList : System.Collections.ArrayList
	{
		public PtCashLogList()
		{
		}
	}
}
