namespace protocol
{
	/// <summary>
	/// List of PtGmUserRoomInfo.
	/// </summary>
	public class PtGmUserRoomList : System.Collections.ArrayList
	{
		public PtGmUserRoomList()
		{
		}
	}
}
