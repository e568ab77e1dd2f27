using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// The account as the client receives it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtCntUserInfo
	{
		public string LoginName;
		public int Cash;
	};
}
