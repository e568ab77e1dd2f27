namespace protocol
{
	/// <summary>
	/// List of PtCntLbsPosUserInfo.
	/// </summary>
	public class PtCntLbsPosUserList : System.Collections.ArrayList
	{
		public PtCntLbsPosUserList()
		{
		}
	}
}
