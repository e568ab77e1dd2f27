namespace protocol
{
	/// <summary>
	/// List of PtCntUserAttentToInfo.
	/// </summary>
	public class PtCntUserAttentToList : System.Collections.ArrayList
	{
		public PtCntUserAttentToList()
		{
		}
	}
}
