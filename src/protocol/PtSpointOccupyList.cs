namespace protocol
{
	/// <summary>
	/// List of PtSpointOccupyInfo.
	/// </summary>
	public class PtSpointOccupyList : System.Collections.ArrayList
	{
		public PtSpointOccupyList()
		{
		}
	}
}
