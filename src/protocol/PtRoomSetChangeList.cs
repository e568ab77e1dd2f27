namespace protocol
{
	/// <summary>
	/// List of PtRoomSetChangeInfo.
	/// </summary>
	public class PtRoomSetChangeList : System.Collections.ArrayList
	{
		public PtRoomSetChangeList()
		{
		}
	}
}
