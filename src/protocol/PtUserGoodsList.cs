namespace protocol
{
	/// <summary>
	/// List of PtUserGoodsInfo.
	/// </summary>
	public class PtUserGoodsList : System.Collections.ArrayList
	{
		public PtUserGoodsList()
		{
		}
	}
}
