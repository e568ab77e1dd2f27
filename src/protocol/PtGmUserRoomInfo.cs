using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtGmUserRoomInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtGmUserRoomInfo
	{
		public int UserID;
		public short RoomID;
		public string RoomName;
		public short RoomTheme;
		public int BaseComfort;
		public int C_Comfort;
		public int BaseWorth;
		public int C_RoomWorth;
		public PtGmUserRoomSetList RoomSet;
	};
}
