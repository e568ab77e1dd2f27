using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// The fields the client uses, in the wire order of its codec in METHODS.InfoCodecs.cs.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtCntUserRoomInfo
	{
		public short RoomID;
		public string RoomName;
		public short RoomTheme;
		public int BaseComfort;
		public int C_Comfort;
		public int BaseWorth;
		public int C_RoomWorth;
		public PtCntUserRoomSetList RoomSet;
	};
}
