namespace protocol
{
	/// <summary>
	/// List of PtCntUserRoomInfo.
	/// </summary>
	public class PtCntUserRoomList : System.Collections.ArrayList
	{
		public PtCntUserRoomList()
		{
		}
	}
}
