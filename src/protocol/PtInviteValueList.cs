namespace protocol
{
	/// <summary>
	/// List of PtInviteValueInfo.
	/// </summary>
	public class PtInviteValueList : System.Collections.ArrayList
	{
		public PtInviteValueList()
		{
		}
	}
}
