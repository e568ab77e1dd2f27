/*
 * Holds counts for one user operation named by class and action strings, with first and last times
 * and last, day, week, month, year and total counts.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家操作汇总存储（阶梯消耗活动）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserOperActInfo
	{
		public int UserID;
		public string OperClass;
		public string OperAct;
		public string OperData;
		public string FirstTime;
		public string LastTime;
		public int LastStatNum;
		public int DayStatNum;
		public int WeekStatNum;
		public int MonthStatNum;
		public int YearStatNum;
		public int TotalStatNum;
	};
}
