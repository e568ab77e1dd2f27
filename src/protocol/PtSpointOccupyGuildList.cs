namespace protocol
{
	/// <summary>
	/// List of PtSpointOccupyGuildInfo.
	/// </summary>
	public class PtSpointOccupyGuildList : System.Collections.ArrayList
	{
		public PtSpointOccupyGuildList()
		{
		}
	}
}
