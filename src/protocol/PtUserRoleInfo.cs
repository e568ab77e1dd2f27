/*
 * Holds a user's full role state in one packed struct: profile, currencies, house and visit
 * counters, fatigue and unlock strings, guild membership, social counts, charging and block state,
 * with nested lists for goods, dogs, rooms, buffs, operations, tasks, gathers, game scores and
 * street fights at the end. The profile fields from RoleName to HasDogBreedReal include every
 * field of PtUserRoleModifyInfo, and RoleName, Gender, Icon, Birthday and Blood also appear in
 * PtUserRoleCreateInfo. Field order matters because sequential layout with Pack=1 places fields in
 * declaration order with no padding.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 玩家角色信息
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserRoleInfo
	{
		public int UserID;
		public int HouseNo;
		public string RoleName;
		public byte Gender;
		public string Birthday;
		/// <summary>
		/// 角色血型
		/// </summary>
		public string Blood;
		public string Country;
		public string City;
		public string Icon;
		public string Signature;
		/// <summary>
		/// 主人真实养狗状态
		/// </summary>
		public byte HasDogReal;
		/// <summary>
		/// 主人真实养过和在养的狗的品种
		/// </summary>
		public string HasDogBreedReal;
		public string CreateTime;
		public string UsedInviteCode;
		public string MemberExpireTime;
		public byte AgeControl;
		public int Gold;
		public int Gem;
		public int DogSoul;
		public int GoldBag;
		public string TakeGoldBagTime;
		/// <summary>
		/// GoldBagLvl and Level are bytes, so each holds only 0 to 255.
		/// </summary>
		public byte GoldBagLvl;
		public byte Level;
		public int Exp;
		public string ProtectEndTime;
		public int HouseWorth;
		public int VisitedToday;
		public string LastVisitedTime;
		public int VisitedTotal;
		public int HousePraisedTimes;
		public int HouseScore;
		public int PremierCup;
		public int GuildScore;
		public int HouseID;
		public string HouseUniqueID;
		public string HouseExpireTime;
		public string UnlockGoods;
		public string UnlockDogs;
		public string UnlockPatterns;
		public byte OpenedDogShowNum;
		public string OnceHasDogBreeds;
		/// <summary>
		/// Each fatigue value is a short, at most 32,767, and is stored with its own
		/// last-calculation time string.
		/// </summary>
		public short GainFatigue;
		public string LastGainFatigueCalcTime;
		public short StealFatigue;
		public string LastStealFatigueCalcTime;
		public string HasFreshCowryTimeSet;
		public int DestroyDog4Agile;
		public int DestroyDog4Stamina;
		public int DestroyDog4Charm;
		/// <summary>
		/// 活动累计充值
		/// </summary>
		public int ActivityChargedCash;
		public string LastChargedTime;
		public byte TodayMarrayTimes;
		public string LastMarrayTime;
		public string BornSelfHoldSet;
		/// <summary>
		/// 协会ID
		/// </summary>
		public int InGuildID;
		/// <summary>
		/// 协会名称
		/// </summary>
		public string InGuildName;
		/// <summary>
		/// 协会旗帜
		/// </summary>
		public int InGuildFlag;
		/// <summary>
		/// 协会任职
		/// </summary>
		public byte InGuildPost;
		public int FriendNum;
		public int MaxRelationShip;
		public int AttentToNum;
		public int FansNum;
		public int ChargedCash;
		/// <summary>
		/// 充值次数及时间
		/// </summary>
		public string ChargeTimesSet;
		public byte DeviceType;
		public byte SameMacLogin;
		public byte IsBlocked;
		public string BlockEndTime;
		/// <summary>
		/// 帐户状态(角色)
		/// </summary>
		public EnumRoleActState ActState;
		public int CurrUserDogID;
		public int VisitedUserID;
		public byte IsReturnVisit;
		/// <summary>
		/// Because the struct has string fields it is not blittable, so interop must marshal it
		/// instead of copying raw memory.
		/// </summary>
		public PtUserGoodsList GoodsBag;
		public PtUserDogList DogList;
		public PtUserRoomList RoomList;
		public PtUserAddBuffList AddBuffList;
		public PtUserOperActList OperActList;
		public PtUserTaskList TaskList;
		public PtUserGatherList GatherList;
		public PtUserGameScoreList GameScoreList;
		public PtUserStreetFightList StreetFightList;
	};
}
