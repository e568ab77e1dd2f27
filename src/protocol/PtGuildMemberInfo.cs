using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// No field of this record is read anywhere in the tree, so it has none and its
	/// codec in METHODS.InfoCodecs.cs reads and writes nothing.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtGuildMemberInfo
	{
	};
}
