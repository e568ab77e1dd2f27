/*
 * Holds one mail with a long ID, sender snapshot, title, body and attachment; read and hold each
 * pair a byte with a time string.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家邮件
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserMailInfo
	{
		public long MailID;
		public int UserID;
		public int SendUserID;
		public string SendRoleName;
		public byte SendGender;
		public string SendIcon;
		public string Title;
		public string Context;
		public byte HasAttach;
		public string Attach;
		public string SendTime;
		public byte IsReaded;
		public string ReadTime;
		public byte IsHolded;
		public string HoldTime;
	};
}
