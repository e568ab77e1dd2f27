/*
 * Holds one condition of a user's task, sharing UserID and TaskID with PtUserTaskInfo and adding a
 * byte CondID.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家接任务条件信息
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserTaskCondInfo
	{
		public int UserID;
		public int TaskID;
		public byte CondID;
		public string DataWhenCreate;
	};
}
