using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// The fields the client uses, in the wire order of its codec in METHODS.InfoCodecs.cs.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtCntUserDogPatternInfo
	{
		public int PatternID;
		public string PatternPos;
		public byte BornPattern;
		public string ExpireTime;
		public string DrawTime;
		public string C_PatternName;
		public byte C_PatternType;
	};
}
