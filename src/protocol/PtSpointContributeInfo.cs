using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// The fields the client uses, in the wire order of its codec in METHODS.InfoCodecs.cs.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtSpointContributeInfo
	{
		public int UserID;
		public int Contribution;
		public string C_RoleName;
		public byte C_RoleLevel;
		public byte C_Gender;
		public string C_Icon;
	};
}
