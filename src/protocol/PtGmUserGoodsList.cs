namespace protocol
{
	/// <summary>
	/// List of PtGmUserGoodsInfo.
	/// </summary>
	public class PtGmUserGoodsList : System.Collections.ArrayList
	{
		public PtGmUserGoodsList()
		{
		}
	}
}
