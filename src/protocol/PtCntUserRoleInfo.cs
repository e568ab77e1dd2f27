/*
 * Describes a role as sent to the client. Apart from C_InviteUserID, which appears only here, its
 * fields are a subset of PtGmUserRoleInfo's in the same relative order. It carries no Gem,
 * Birthday, task or score data. Its gather list is a PtCntUserGatherList, where the Gm struct uses
 * PtUserGatherList.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// A role as the client receives it, with its bag, dogs, rooms, buffs and gathers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtCntUserRoleInfo
	{
		public int UserID;
		public int HouseNo;
		public string RoleName;
		public byte Gender;
		public string Icon;
		public string C_MyInviteCode;
		public int C_InviteUserID;
		public string MemberExpireTime;
		public int Gold;
		public int DogSoul;
		public int GoldBag;
		public string TakeGoldBagTime;
		public byte Level;
		public int Exp;
		public string ProtectEndTime;
		public int PremierCup;
		public int GuildScore;
		public byte C_IsVip;
		public int InGuildID;
		public string InGuildName;
		public int InGuildFlag;
		public byte InGuildPost;
		public PtCntUserGoodsList GoodsBag;
		public PtCntUserDogList DogList;
		public PtCntUserRoomList RoomList;
		public PtCntUserAddBuffList AddBuffList;
		public PtCntUserGatherList GatherList;
	};
}
