/*
 * Holds one placed furniture item: owner and room IDs as in PtUserRoomInfo, a UniqueID and expiry
 * time as in PtUserGoodsInfo, an X/Y/Z position and a byte facing.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家房间摆设信息
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserRoomSetInfo
	{
		public int UserID;
		public short RoomID;
		public int FurnitureID;
		public string UniqueID;
		public string ExpireTime;
		public int PosX;
		public int PosY;
		public int PosZ;
		public byte PosForward;
		/// <summary>
		/// 给家具传的参数，小骨头记录花园设计图
		/// </summary>
		public string Data1;
		public string LastFurnitureDropTime;
	};
}
