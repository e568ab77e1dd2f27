using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtGmUserGoodsInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtGmUserGoodsInfo
	{
		public int UserID;
		public int GoodsID;
		public string UniqueID;
		public int Num;
		public string ExpireTime;
		public string C_GoodsName;
		public EnumGoodsClass C_GoodsClass;
		public int C_SortOrder;
		public byte C_HasExpired;
	};
}
