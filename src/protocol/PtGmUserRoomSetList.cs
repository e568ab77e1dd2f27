namespace protocol
{
	/// <summary>
	/// List of PtGmUserRoomSetInfo.
	/// </summary>
	public class PtGmUserRoomSetList : System.Collections.ArrayList
	{
		public PtGmUserRoomSetList()
		{
		}
	}
}
