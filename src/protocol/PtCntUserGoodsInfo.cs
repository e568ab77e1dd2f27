using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// The fields the client uses, in the wire order of its codec in METHODS.InfoCodecs.cs.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtCntUserGoodsInfo
	{
		public int GoodsID;
		public string UniqueID;
		public int Num;
		public string ExpireTime;
		public EnumGoodsClass C_GoodsClass;
	};
}
