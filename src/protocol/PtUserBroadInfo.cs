/*
 * Describes one broadcast. It holds a long id, a language string, the sender's profile snapshot,
 * the text, send time and state, a byte SetTop flag with its time string, and the comment list as
 * its last field.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtUserBroadInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserBroadInfo
	{
		public long BroadID;
		public string LangType;
		public int SendUserID;
		public string SendRoleName;
		public byte SendIsVip;
		public string SendMemberExpireTime;
		public byte SendGender;
		public string SendIcon;
		public byte SendLevel;
		public string BroadContext;
		public string SendTime;
		public byte State;
		public string StateChangeTime;
		public byte SetTop;
		public string SetTopTime;
		public PtUserBroadCommentList CommentList;
	};
}
