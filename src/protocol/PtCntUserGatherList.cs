namespace protocol
{
	/// <summary>
	/// List of PtCntUserGatherInfo.
	/// </summary>
	public class PtCntUserGatherList : System.Collections.ArrayList
	{
		public PtCntUserGatherList()
		{
		}
	}
}
