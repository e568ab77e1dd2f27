/*
 * Holds one game log entry with a related user's name, gender, icon and level copied alongside it,
 * with fields packed in declaration order.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserGameLogInfo
	{
		public int UserID;
		/// <summary>
		/// The width this field takes in the packed layout follows the enum's underlying type.
		/// </summary>
		public EnumGameLogType LogType;
		public int RelatedUserID;
		public string RelatedRoleName;
		public byte RelatedGender;
		public string RelatedIcon;
		public byte RelatedLevel;
		public string LogTime;
		public EnumGameLogContext LogContext;
		public string LogParam;
		public short CommentID;
		public string CommentMsg;
		public byte FriendAudited;
	};
}
