namespace protocol
{
	/// <summary>
	/// List of PtActiveCardInfo.
	/// </summary>
	public class PtActiveCardList : System.Collections.ArrayList
	{
		public PtActiveCardList()
		{
		}
	}
}
