/*
 * Holds one message laid out like PtUserMailInfo but without Title, HasAttach or Attach, so the
 * two layouts differ after SendIcon.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家留言
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserMessageInfo
	{
		public long MessageID;
		public int UserID;
		public int SendUserID;
		public string SendRoleName;
		public byte SendGender;
		public string SendIcon;
		public string Context;
		public string SendTime;
		public byte IsReaded;
		public string ReadTime;
		public byte IsHolded;
		public string HoldTime;
	};
}
