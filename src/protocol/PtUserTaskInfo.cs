/*
 * Holds one task of a user: byte state, accept and finish time strings, a finish count, and a
 * nested CondList.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家任务信息
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserTaskInfo
	{
		public int UserID;
		public int TaskID;
		public byte State;
		public string AcceptTime;
		public string FinishTime;
		public int FinishNum;
		public PtUserTaskCondList CondList;
	};
}
