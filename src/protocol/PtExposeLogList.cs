namespace protocol
{
	/// <summary>
	/// List of PtExposeLogInfo.
	/// </summary>
	public class PtExposeLogList : System.Collections.ArrayList
	{
		public PtExposeLogList()
		{
		}
	}
}
