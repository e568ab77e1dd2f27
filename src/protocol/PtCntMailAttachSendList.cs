namespace protocol
{
	/// <summary>
	/// List of PtCntMailAttachSendInfo.
	/// </summary>
	public class PtCntMailAttachSendList : System.Collections.ArrayList
	{
		public PtCntMailAttachSendList()
		{
		}
	}
}
