using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtUserDogPatternInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserDogPatternInfo
	{
		public int UserID;
		public int UserDogID;
		public int PatternID;
		public string PatternPos;
		public byte BornPattern;
		public string ExpireTime;
		public string DrawTime;
	};
}
