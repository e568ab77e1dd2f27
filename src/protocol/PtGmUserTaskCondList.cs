namespace protocol
{
	/// <summary>
	/// List of PtGmUserTaskCondInfo.
	/// </summary>
	public class PtGmUserTaskCondList : System.Collections.ArrayList
	{
		public PtGmUserTaskCondList()
		{
		}
	}
}
