namespace protocol
{
	/// <summary>
	/// List of PtCntUserMailAttachInfo.
	/// </summary>
	public class PtCntUserMailAttachList : System.Collections.ArrayList
	{
		public PtCntUserMailAttachList()
		{
		}
	}
}
