namespace protocol
{
	/// <summary>
	/// List of PtCntUserFansInfo.
	/// </summary>
	public class PtCntUserFansList : System.Collections.ArrayList
	{
		public PtCntUserFansList()
		{
		}
	}
}
