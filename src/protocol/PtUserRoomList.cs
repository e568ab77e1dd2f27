namespace protocol
{
	/// <summary>
	/// List of PtUserRoomInfo.
	/// </summary>
	public class PtUserRoomList : System.Collections.ArrayList
	{
		public PtUserRoomList()
		{
		}
	}
}
