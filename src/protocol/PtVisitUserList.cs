namespace protocol
{
	/// <summary>
	/// List of PtVisitUserInfo.
	/// </summary>
	public class PtVisitUserList : System.Collections.ArrayList
	{
		public PtVisitUserList()
		{
		}
	}
}
