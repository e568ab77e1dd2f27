namespace protocol
{
	/// <summary>
	/// List of PtCntUserTaskCondInfo.
	/// </summary>
	public class PtCntUserTaskCondList : System.Collections.ArrayList
	{
		public PtCntUserTaskCondList()
		{
		}
	}
}
