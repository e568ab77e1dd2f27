/*
 * Describes one friend of UserID: the add time and source, an int RelationShip with a byte daily
 * counter and its last time string, and a profile snapshot that includes IsVip and
 * MemberExpireTime. It ends with RelationShipToMe, a second int kept separately from RelationShip.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtUserFriendInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserFriendInfo
	{
		public int UserID;
		public int FriendUserID;
		public string AddTime;
		public string AddSource;
		public int RelationShip;
		public byte TodayInteractiveAddRelationShipTimes;
		public string LastInteractiveAddRelationShipTime;
		public string RoleName;
		public byte IsVip;
		public string MemberExpireTime;
		public int HouseNo;
		public byte Gender;
		public string Birthday;
		public string Country;
		public string City;
		public string Icon;
		public byte Level;
		public string DogItemIdSet;
		public int RelationShipToMe;
	};
}
