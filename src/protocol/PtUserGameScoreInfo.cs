/*
 * Holds one user's score for one game and mode, with a string record time and an update count,
 * packed without padding.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家小游戏成绩
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserGameScoreInfo
	{
		public int UserID;
		public int UserDogID;
		public short GameID;
		public byte GameMode;
		public int Score;
		public string RecTime;
		public int UpdateTimes;
	};
}
