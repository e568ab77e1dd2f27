/*
 * Holds one ranking row: a RankNo, a profile snapshot of the user such as name, location, icon and
 * level, and an int RankInt at the end.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家排行信息
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserRankInfo
	{
		public int RankNo;
		public int UserID;
		public int HouseNo;
		public string RoleName;
		public byte Gender;
		public string Country;
		public string City;
		public string Icon;
		public byte Level;
		public int RankInt;
	};
}
