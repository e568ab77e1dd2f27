namespace protocol
{
	/// <summary>
	/// List of PtSearchedUserInfo.
	/// </summary>
	public class PtSearchedUserList : System.Collections.ArrayList
	{
		public PtSearchedUserList()
		{
		}
	}
}
