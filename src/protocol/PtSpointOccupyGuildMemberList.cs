namespace protocol
{
	/// <summary>
	/// List of PtSpointOccupyGuildMemberInfo.
	/// </summary>
	public class PtSpointOccupyGuildMemberList : System.Collections.ArrayList
	{
		public PtSpointOccupyGuildMemberList()
		{
		}
	}
}
