namespace protocol
{
	/// <summary>
	/// List of PtCntUserRoomSetInfo.
	/// </summary>
	public class PtCntUserRoomSetList : System.Collections.ArrayList
	{
		public PtCntUserRoomSetList()
		{
		}
	}
}
