using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtLoginValueInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtLoginValueInfo
	{
		public int ContinuousLoginNum;
		public int GoodsID;
		public int GoodsNum;
		public int Value;
	};
}
