namespace protocol
{
	/// <summary>
	/// List of PtUserOperActInfo.
	/// </summary>
	public class PtUserOperActList : System.Collections.ArrayList
	{
		public PtUserOperActList()
		{
		}
	}
}
