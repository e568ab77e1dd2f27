using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// The fields the client uses, in the wire order of its codec in METHODS.InfoCodecs.cs.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtCntUserRoomSetInfo
	{
		public string UniqueID;
	};
}
