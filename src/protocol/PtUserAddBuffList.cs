namespace protocol
{
	/// <summary>
	/// List of PtUserAddBuffInfo.
	/// </summary>
	public class PtUserAddBuffList : System.Collections.ArrayList
	{
		public PtUserAddBuffList()
		{
		}
	}
}
