namespace protocol
{
	/// <summary>
	/// List of PtCntUserMailInfo.
	/// </summary>
	public class PtCntUserMailList : System.Collections.ArrayList
	{
		public PtCntUserMailList()
		{
		}
	}
}
