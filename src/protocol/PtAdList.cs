namespace protocol
{
	/// <summary>
	/// List of PtKeyValueInfo.
	/// </summary>
	public class PtAdList : System.Collections.ArrayList
	{
		public PtAdList()
		{
		}
	}
}
