namespace protocol
{
	/// <summary>
	/// List of PtLoginValueInfo.
	/// </summary>
	public class PtLoginValueList : System.Collections.ArrayList
	{
		public PtLoginValueList()
		{
		}
	}
}
