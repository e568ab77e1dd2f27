using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// The fields the client uses, in the wire order of its codec in METHODS.InfoCodecs.cs.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtCntUserGameLogInfo
	{
		public EnumGameLogType LogType;
		public int RelatedUserID;
		public string RelatedRoleName;
		public byte RelatedGender;
		public string RelatedIcon;
		public byte RelatedLevel;
		public EnumGameLogContext LogContext;
		public string LogParam;
		public string CommentMsg;
		public byte FriendAudited;
	};
}
