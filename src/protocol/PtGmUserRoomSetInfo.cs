/*
 * Describes one piece of furniture placed in a room: its owner, room, furniture id with its C_
 * name, class and type, a unique id and expiry string, a three-int position with a byte facing, a
 * Data1 string, and two C_ fields. RoomID is a short, and the struct does no range checking.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtGmUserRoomSetInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtGmUserRoomSetInfo
	{
		public int UserID;
		public short RoomID;
		public int FurnitureID;
		public string C_FurnitureName;
		public EnumGoodsClass C_GoodsClass;
		public EnumFurnitureType C_FurnitureType;
		public string UniqueID;
		public string ExpireTime;
		public int PosX;
		public int PosY;
		public int PosZ;
		public byte PosForward;
		public string Data1;
		public string C_NextFurnitureDropTime;
		public byte C_HasBeenStolen;
	};
}
