/*
 * Holds a user's server session: a subset of PtUserInfo's login fields, plus a Remark and an
 * AllocSvrList key-value list.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserSvrInfo
	{
		public int UserID;
		public string LoginName;
		public string MacCode;
		public byte IsGM;
		public string LoginTime;
		public string LoginIP;
		public string Remark;
		public PtKeyValueList AllocSvrList;
	};
}
