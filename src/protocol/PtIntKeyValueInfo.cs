using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Integer key/value pair, the element of PtIntKeyValueList.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtIntKeyValueInfo
	{
		public int Key;
		public int Value;
	};
}
