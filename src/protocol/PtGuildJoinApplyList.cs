namespace protocol
{
	/// <summary>
	/// List of PtGuildJoinApplyInfo.
	/// </summary>
	public class PtGuildJoinApplyList : System.Collections.ArrayList
	{
		public PtGuildJoinApplyList()
		{
		}
	}
}
