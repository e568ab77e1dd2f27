namespace protocol
{
	/// <summary>
	/// List of PtGmUserAddBuffInfo.
	/// </summary>
	public class PtGmUserAddBuffList : System.Collections.ArrayList
	{
		public PtGmUserAddBuffList()
		{
		}
	}
}
