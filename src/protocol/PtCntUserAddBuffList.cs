namespace protocol
{
	/// <summary>
	/// List of PtCntUserAddBuffInfo.
	/// </summary>
	public class PtCntUserAddBuffList : System.Collections.ArrayList
	{
		public PtCntUserAddBuffList()
		{
		}
	}
}
