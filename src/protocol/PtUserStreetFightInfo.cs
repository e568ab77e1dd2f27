/*
 * Holds a user's results for one fight: last time and score, the day, week, month and total
 * scores, and a total count.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家菜市场擂台赛成绩
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserStreetFightInfo
	{
		public int UserID;
		public short FightID;
		public string LastTime;
		public int LastScore;
		public int DayScore;
		public int WeekScore;
		public int MonthScore;
		public int TotalScore;
		public int TotalNum;
	};
}
