/*
 * Holds one room of a user: name, theme, base comfort and worth, and a nested RoomSet; UserID and
 * RoomID match those in PtUserRoomSetInfo.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家房间信息
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserRoomInfo
	{
		public int UserID;
		public short RoomID;
		public string RoomName;
		public short RoomTheme;
		public int BaseComfort;
		public int BaseWorth;
		public PtUserRoomSetList RoomSet;
	};
}
