namespace protocol
{
	/// <summary>
	/// List of PtSpointVieInfo.
	/// </summary>
	public class PtSpointVieList : System.Collections.ArrayList
	{
		public PtSpointVieList()
		{
		}
	}
}
