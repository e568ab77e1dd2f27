using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// The fields the client uses, in the wire order of its codec in METHODS.InfoCodecs.cs.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtCntUserFriendInfo
	{
		public int FriendUserID;
		public int RelationShip;
		public string RoleName;
		public byte Gender;
		public string Icon;
		public byte Level;
		public int RelationShipToMe;
		public byte C_IsOnline;
	};
}
