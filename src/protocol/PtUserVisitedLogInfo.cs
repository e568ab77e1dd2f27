/*
 * Holds one visit record: UserID, VisitUserID and a visit time, then a profile snapshot like
 * PtVisitUserInfo's, with dog items kept in one DogItemIdSet string.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 访问玩家PET
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserVisitedLogInfo
	{
		public int UserID;
		public int VisitUserID;
		public string VisitTime;
		public string RoleName;
		public int HouseNo;
		public byte Gender;
		public string Birthday;
		public string Country;
		public string City;
		public string Icon;
		public byte Level;
		public string DogItemIdSet;
	};
}
