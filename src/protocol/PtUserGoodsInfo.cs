/*
 * Holds a goods entry for a user: item ID, string UniqueID, count and string expiry time, packed
 * in declaration order.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserGoodsInfo
	{
		public int UserID;
		public int GoodsID;
		public string UniqueID;
		public int Num;
		public string ExpireTime;
	};
}
