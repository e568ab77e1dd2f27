namespace protocol
{
	/// <summary>
	/// List of PtCntActivityInfo.
	/// </summary>
	public class PtCntActivityList : System.Collections.ArrayList
	{
		public PtCntActivityList()
		{
		}
	}
}
