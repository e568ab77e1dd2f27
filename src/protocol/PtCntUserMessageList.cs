namespace protocol
{
	/// <summary>
	/// List of PtCntUserMessageInfo.
	/// </summary>
	public class PtCntUserMessageList : System.Collections.ArrayList
	{
		public PtCntUserMessageList()
		{
		}
	}
}
