namespace protocol
{
	/// <summary>
	/// List of PtGuildMemberInfo.
	/// </summary>
	public class PtGuildMemberList : System.Collections.ArrayList
	{
		public PtGuildMemberList()
		{
		}
	}
}
