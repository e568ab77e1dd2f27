namespace protocol
{
	/// <summary>
	/// List of PtGuildInfo.
	/// </summary>
	public class PtGuildList : System.Collections.ArrayList
	{
		public PtGuildList()
		{
		}
	}
}
