namespace protocol
{
	/// <summary>
	/// List of PtCntUserGoodsInfo.
	/// </summary>
	public class PtCntUserGoodsList : System.Collections.ArrayList
	{
		public PtCntUserGoodsList()
		{
		}
	}
}
