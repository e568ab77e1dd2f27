using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtUserAddBuffInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserAddBuffInfo
	{
		public int UserID;
		public int AddBuffType;
		public int TargetDogID;
		public string ExpireTime;
	};
}
