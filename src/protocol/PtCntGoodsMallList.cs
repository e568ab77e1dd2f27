namespace protocol
{
	/// <summary>
	/// List of PtCntGoodsMallInfo.
	/// </summary>
	public class PtCntGoodsMallList : System.Collections.ArrayList
	{
		public PtCntGoodsMallList()
		{
		}
	}
}
