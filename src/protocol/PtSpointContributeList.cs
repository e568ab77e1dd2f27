namespace protocol
{
	/// <summary>
	/// List of PtSpointContributeInfo.
	/// </summary>
	public class PtSpointContributeList : System.Collections.ArrayList
	{
		public PtSpointContributeList()
		{
		}
	}
}
