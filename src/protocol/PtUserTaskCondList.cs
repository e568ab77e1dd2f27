namespace protocol
{
	/// <summary>
	/// List of PtUserTaskCondInfo.
	/// </summary>
	public class PtUserTaskCondList : System.Collections.ArrayList
	{
		public PtUserTaskCondList()
		{
		}
	}
}
