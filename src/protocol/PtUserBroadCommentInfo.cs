/*
 * Describes one comment on a broadcast. It holds the long BroadID it belongs to, an int CommentID,
 * the sender's profile snapshot, the text, send time and state. Its sender fields match
 * PtUserBroadInfo's in name, type and order.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtUserBroadCommentInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserBroadCommentInfo
	{
		public long BroadID;
		public int CommentID;
		public int SendUserID;
		public string SendRoleName;
		public byte SendIsVip;
		public string SendMemberExpireTime;
		public byte SendGender;
		public string SendIcon;
		public byte SendLevel;
		public string CommentContext;
		public string SendTime;
		public byte State;
		public string StateChangeTime;
	};
}
