namespace protocol
{
	/// <summary>
	/// List of PtFreshCowryLogInfo.
	/// </summary>
	public class PtFreshCowryLogList : System.Collections.ArrayList
	{
		public PtFreshCowryLogList()
		{
		}
	}
}
