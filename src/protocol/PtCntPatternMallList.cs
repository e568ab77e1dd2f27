namespace protocol
{
	/// <summary>
	/// List of PtCntPatternMallInfo.
	/// </summary>
	public class PtCntPatternMallList : System.Collections.ArrayList
	{
		public PtCntPatternMallList()
		{
		}
	}
}
