using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtInviteValueInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtInviteValueInfo
	{
		public int InviteNum;
		public int GoodsID;
		public int GoodsNum;
		public int Value;
	};
}
