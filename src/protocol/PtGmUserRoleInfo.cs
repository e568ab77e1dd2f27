/*
 * Holds the complete server-side record of a role: profile, currencies and gold bag, level, house,
 * unlock data, fatigue counters, guild membership, social counts, charge and block state, and the
 * current activity. After these come nine nested lists, from the goods bag to street fights. All
 * of PtCntUserRoleInfo's fields except C_InviteUserID appear here in the same relative order. Time
 * fields and fields named with Set are plain strings, so any parsing of them happens in the code
 * that reads them.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtGmUserRoleInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtGmUserRoleInfo
	{
		public int UserID;
		public int HouseNo;
		public string RoleName;
		public byte Gender;
		public string Birthday;
		public int C_Age;
		public string Blood;
		public string Country;
		public string City;
		public string Icon;
		public string Signature;
		public byte HasDogReal;
		public string HasDogBreedReal;
		public string CreateTime;
		public string C_MyInviteCode;
		public string UsedInviteCode;
		public string MemberExpireTime;
		public byte AgeControl;
		public int Gold;
		public int Gem;
		public int DogSoul;
		public int GoldBag;
		public string TakeGoldBagTime;
		/// <summary>
		/// GoldBagLvl is a byte, while the C_ bag maximum and upgrade need that follow it are int.
		/// </summary>
		public byte GoldBagLvl;
		public int C_GoldBagMax;
		public int C_GoldBagUpdNeed;
		public byte Level;
		public int Exp;
		public int C_UpgradeExp;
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
		/// <summary>
		/// OpenedDogShowNum, C_DogLimit and C_IsVip are bytes, so each stays within 0 to 255.
		/// </summary>
		public byte OpenedDogShowNum;
		public byte C_DogLimit;
		public byte C_IsVip;
		public string OnceHasDogBreeds;
		public int C_OnceHasDogBreedsNum;
		public short C_HasDogTitle;
		/// <summary>
		/// GainFatigue and StealFatigue are short. Each is followed by its last-calc time string
		/// and then a short C_ mobility limit.
		/// </summary>
		public short GainFatigue;
		public string LastGainFatigueCalcTime;
		public short C_GainMobilityLimit;
		public short StealFatigue;
		public string LastStealFatigueCalcTime;
		public short C_StealMobilityLimit;
		public string HasFreshCowryTimeSet;
		public int DestroyDog4Agile;
		public int DestroyDog4Stamina;
		public int DestroyDog4Charm;
		public int ActivityChargedCash;
		public string LastChargedTime;
		public byte TodayMarrayTimes;
		public string LastMarrayTime;
		public string BornSelfHoldSet;
		public int InGuildID;
		public string InGuildName;
		public int InGuildFlag;
		public byte InGuildPost;
		public int FriendNum;
		public int MaxRelationShip;
		public int AttentToNum;
		public int FansNum;
		public int ChargedCash;
		public string ChargeTimesSet;
		public byte DeviceType;
		public byte SameMacLogin;
		public byte IsBlocked;
		public string BlockEndTime;
		/// <summary>
		/// ActState is the only enum field of the role. The visit fields after it are plain int and
		/// byte values, and nothing here ties them to the state.
		/// </summary>
		public EnumRoleActState ActState;
		public int CurrUserDogID;
		public int VisitedUserID;
		public byte IsReturnVisit;
		public PtGmUserGoodsList GoodsBag;
		public PtGmUserDogList DogList;
		public PtGmUserRoomList RoomList;
		public PtGmUserAddBuffList AddBuffList;
		/// <summary>
		/// OperActList, GatherList, GameScoreList and StreetFightList use shared PtUser list types.
		/// The goods, dog, room, buff and task lists use PtGm types.
		/// </summary>
		public PtUserOperActList OperActList;
		public PtGmUserTaskList TaskList;
		public PtUserGatherList GatherList;
		public PtUserGameScoreList GameScoreList;
		public PtUserStreetFightList StreetFightList;
	};
}
