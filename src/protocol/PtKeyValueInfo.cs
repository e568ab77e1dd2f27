using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Key/value pair; every Fail reply carries one as its error info.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtKeyValueInfo
	{
		public string Key;
		public string Value;
	};
}
