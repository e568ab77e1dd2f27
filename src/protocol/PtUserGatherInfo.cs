/*
 * Holds a user's gather totals for one item; the gather count and the home-take count each pair
 * with their own last-time string.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家采集信息
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserGatherInfo
	{
		public int UserID;
		public int GatherItemID;
		public int GatherNum;
		public string LastGatherTime;
		public int HomeTakeNum;
		public string LastHomeTakeTime;
	};
}
