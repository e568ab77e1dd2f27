namespace protocol
{
	/// <summary>
	/// List of PtUserRoomSetInfo.
	/// </summary>
	public class PtUserRoomSetList : System.Collections.ArrayList
	{
		public PtUserRoomSetList()
		{
		}
	}
}
