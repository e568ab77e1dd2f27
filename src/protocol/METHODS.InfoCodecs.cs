/*
 * Encodes and decodes the protocol's enums, info records and lists between program objects and the
 * InStream/OutStream byte streams. Each record's Write emits its fields through stream primitives
 * or nested codecs. Its Read creates a new object and fills it in that same sequence, so any
 * change to one side must be made to the other. Records nest by calling each other's codecs, as a
 * user role carries goods, dog and room lists. The message parsers call these Reads on a stream
 * already positioned at the record. An enum code that a Read does not recognise raises an
 * exception, which passes up through every codec and parser above it.
 */
using System;
using VirtualWorld;
namespace protocol
{
	/// <summary>
	/// The codec functions the other parts call and do not define. Same wire rules: fields in
	/// declaration order, enums as an Int32 code, lists as a ushort count then the items; each
	/// Read consumes exactly what its Write produced.
	/// </summary>
	public partial class METHODS
	{
		/// <summary>
		/// Same codes as EnumRoleActState_Read in METHODS.cs; 99 stays apart from 0 to 3.
		/// </summary>
		public static void EnumRoleActState_Write(InStream ins, EnumRoleActState v)
		{
			// Only the listed members emit a code. A member added to the enum needs a case here
			// and one in the Read with the same number.
			switch ( v )
			{
				case EnumRoleActState.ERAS_InHome: ins.WriteInt(0); break;
				case EnumRoleActState.ERAS_WalkDog: ins.WriteInt(1); break;
				case EnumRoleActState.ERAS_Visit: ins.WriteInt(2); break;
				case EnumRoleActState.ERAS_InPark: ins.WriteInt(3); break;
				case EnumRoleActState.ERAS_OutDoor: ins.WriteInt(99); break;
			}
		}
		
		/// <summary>
		/// Goods class codes run from 0 in declaration order.
		/// </summary>
		public static void EnumGoodsClass_Write(InStream ins, EnumGoodsClass v)
		{
			// Codes here must stay equal to those in EnumGoodsClass_Read. For example, EGC_DogCare
			// writes 4, and 4 reads back as EGC_DogCare.
			switch ( v )
			{
				case EnumGoodsClass.EGC_Unknown: ins.WriteInt(0); break;
				case EnumGoodsClass.EGC_RoleUpgrade: ins.WriteInt(1); break;
				case EnumGoodsClass.EGC_RoleBuffer: ins.WriteInt(2); break;
				case EnumGoodsClass.EGC_MemberCard: ins.WriteInt(3); break;
				case EnumGoodsClass.EGC_DogCare: ins.WriteInt(4); break;
				case EnumGoodsClass.EGC_DogBuffer: ins.WriteInt(5); break;
				case EnumGoodsClass.EGC_DogRestore: ins.WriteInt(6); break;
				case EnumGoodsClass.EGC_DogUpgrade: ins.WriteInt(7); break;
				case EnumGoodsClass.EGC_Collect: ins.WriteInt(8); break;
			}
		}
		
		public static void EnumGoodsClass_Read(OutStream os, out EnumGoodsClass v)
		{
			// Any code outside 0 to 8 throws. One goods record with an unknown class therefore
			// stops the reading of that record and of everything it is nested in.
			switch ( os.ReadInt() )
			{
				case 0: v = EnumGoodsClass.EGC_Unknown; break;
				case 1: v = EnumGoodsClass.EGC_RoleUpgrade; break;
				case 2: v = EnumGoodsClass.EGC_RoleBuffer; break;
				case 3: v = EnumGoodsClass.EGC_MemberCard; break;
				case 4: v = EnumGoodsClass.EGC_DogCare; break;
				case 5: v = EnumGoodsClass.EGC_DogBuffer; break;
				case 6: v = EnumGoodsClass.EGC_DogRestore; break;
				case 7: v = EnumGoodsClass.EGC_DogUpgrade; break;
				case 8: v = EnumGoodsClass.EGC_Collect; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		public static void EnumFurnitureType_Write(InStream ins, EnumFurnitureType v)
		{
			// The enum has one coded member, EFT_Unknown as 0.
			switch ( v )
			{
				case EnumFurnitureType.EFT_Unknown: ins.WriteInt(0); break;
			}
		}
		
		/// <summary>
		/// Accepts only code 0 and throws on anything else, so the sender must not use another code
		/// until a case is added here.
		/// </summary>
		public static void EnumFurnitureType_Read(OutStream os, out EnumFurnitureType v)
		{
			switch ( os.ReadInt() )
			{
				case 0: v = EnumFurnitureType.EFT_Unknown; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Like EnumFurnitureType: one member coded 0, and EnumHealthType_Read throws on any other
		/// number.
		/// </summary>
		public static void EnumHealthType_Write(InStream ins, EnumHealthType v)
		{
			switch ( v )
			{
				case EnumHealthType.EHT_Unknown: ins.WriteInt(0); break;
			}
		}
		
		public static void EnumHealthType_Read(OutStream os, out EnumHealthType v)
		{
			switch ( os.ReadInt() )
			{
				case 0: v = EnumHealthType.EHT_Unknown; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Cash is code 0 and gold is code 1. The Read below maps them back and throws on any other
		/// number.
		/// </summary>
		public static void EnumMoneyType_Write(InStream ins, EnumMoneyType v)
		{
			switch ( v )
			{
				case EnumMoneyType.EMT_Cash: ins.WriteInt(0); break;
				case EnumMoneyType.EMT_Gold: ins.WriteInt(1); break;
			}
		}
		
		public static void EnumMoneyType_Read(OutStream os, out EnumMoneyType v)
		{
			switch ( os.ReadInt() )
			{
				case 0: v = EnumMoneyType.EMT_Cash; break;
				case 1: v = EnumMoneyType.EMT_Gold; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Another single-member enum: EURT_Unknown is 0, and EnumUserRankType_Read rejects every
		/// other code.
		/// </summary>
		public static void EnumUserRankType_Write(InStream ins, EnumUserRankType v)
		{
			switch ( v )
			{
				case EnumUserRankType.EURT_Unknown: ins.WriteInt(0); break;
			}
		}
		
		public static void EnumUserRankType_Read(OutStream os, out EnumUserRankType v)
		{
			switch ( os.ReadInt() )
			{
				case 0: v = EnumUserRankType.EURT_Unknown; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Inverse of PtGmUserDogInfo_Read in METHODS.GmGuildAndMallCodecs.cs, field for field.
		/// </summary>
		public static void PtGmUserDogInfo_Write(InStream ins, PtGmUserDogInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteInt( v.UserDogID);
			ins.WriteInt( v.DogItemID);
			ins.WriteString( v.C_DogName);
			ins.WriteByte( v.C_Breed);
			ins.WriteString( v.C_Icon);
			ins.WriteInt( v.Generations);
			ins.WriteByte( v.NoFullBlood);
			ins.WriteString( v.GetTime);
			ins.WriteByte( v.C_GrowthStage);
			ins.WriteString( v.NickName);
			ins.WriteByte( v.Gender);
			ins.WriteByte( v.Traits1);
			ins.WriteByte( v.DogQuality);
			ins.WriteShort( v.BornMotion);
			ins.WriteByte( v.State);
			ins.WriteString( v.StateChangeTime);
			ins.WriteByte( v.Level);
			ins.WriteInt( v.Exp);
			ins.WriteInt( v.C_UpgradeExp);
			ins.WriteInt( v.Maturity);
			ins.WriteInt( v.C_MaxMaturity);
			ins.WriteByte( v.C_Luck);
			ins.WriteByte( v.Health);
			// The health type goes out as an Int32 code in the middle of the record, between two
			// byte fields. EnumHealthType_Write knows only code 0.
			METHODS.EnumHealthType_Write(ins, v.C_HealthType);
			ins.WriteByte( v.C_RateForIllness);
			ins.WriteString( v.LastHealthCalcTime);
			ins.WriteInt( v.Illness);
			ins.WriteString( v.GetIllnessTime);
			ins.WriteInt( v.Comfort);
			ins.WriteInt( v.C_Comfort);
			ins.WriteShort( v.BaseMaxBones);
			ins.WriteShort( v.C_MaxBones);
			ins.WriteShort( v.Bones);
			ins.WriteString( v.LastBonesCalcTime);
			ins.WriteByte( v.Obedience);
			ins.WriteString( v.LastObedienceCalcTime);
			ins.WriteByte( v.RobFatigue);
			ins.WriteString( v.LastRobFatigueCalcTime);
			ins.WriteByte( v.Food);
			ins.WriteByte( v.C_FoodDuceSpeed);
			ins.WriteString( v.LastFoodCalcTime);
			ins.WriteByte( v.Water);
			ins.WriteByte( v.C_WaterDuceSpeed);
			ins.WriteString( v.LastWaterCalcTime);
			ins.WriteByte( v.Clean);
			ins.WriteByte( v.C_CleanDuceSpeed);
			ins.WriteString( v.LastCleanCalcTime);
			ins.WriteByte( v.Intimacy);
			ins.WriteByte( v.C_IntimacyDuceSpeed);
			ins.WriteString( v.LastIntimacyCalcTime);
			ins.WriteShort( v.Speed);
			ins.WriteShort( v.C_Speed);
			ins.WriteShort( v.Stamina);
			ins.WriteShort( v.C_Stamina);
			ins.WriteShort( v.Agile);
			ins.WriteShort( v.C_Agile);
			ins.WriteInt( v.Charm);
			ins.WriteInt( v.C_Charm);
			ins.WriteByte( v.FightOrd);
			ins.WriteInt( v.PraisedTimes);
			ins.WriteInt( v.DogScore);
			ins.WriteInt( v.PremierWinNum);
			ins.WriteByte( v.MarryState);
			ins.WriteInt( v.MateUserID);
			ins.WriteInt( v.MateUserDogID);
			ins.WriteString( v.LastMarryTime);
			ins.WriteByte( v.MarryTimes);
			ins.WriteString( v.LastDivorceTime);
			ins.WriteString( v.LastCopulationTime);
			ins.WriteByte( v.TodayCopulationNum);
			ins.WriteString( v.LastFetationTime);
			ins.WriteByte( v.FetationTimes);
			ins.WriteByte( v.FetationHealth);
			ins.WriteString( v.LastFetationHealthCalcTime);
			ins.WriteString( v.LastParturitionTime);
			ins.WriteByte( v.ParturitionTimes);
			// The equipment, pattern and motion lists close the record. Each is written by its own
			// list codec after every scalar and string field.
			METHODS.PtGmUserDogEquipList_Write(ins, v.EquipList);
			METHODS.PtGmUserDogPatternList_Write(ins, v.PatternList);
			METHODS.PtGmUserDogMotionList_Write(ins, v.MotionList);
		}
		
		public static void PtCntUserInfo_Write(InStream ins, PtCntUserInfo v)
		{
			ins.WriteString( v.LoginName);
			ins.WriteInt( v.Cash);
		}
		
		public static void PtCntUserInfo_Read(OutStream os, out PtCntUserInfo v)
		{
			// Reads the login name and then the cash, the order PtCntUserInfo_Write uses.
			v = new PtCntUserInfo();
			
			v.LoginName = os.ReadString();
			v.Cash = os.ReadInt();
		}
		
		/// <summary>
		/// Scalars and strings come first, ending with the guild post byte. The five nested lists
		/// (goods, dogs, rooms, buffs, gathers) follow in a fixed order that PtCntUserRoleInfo_Read
		/// repeats.
		/// </summary>
		public static void PtCntUserRoleInfo_Write(InStream ins, PtCntUserRoleInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteInt( v.HouseNo);
			ins.WriteString( v.RoleName);
			ins.WriteByte( v.Gender);
			ins.WriteString( v.Icon);
			ins.WriteString( v.C_MyInviteCode);
			ins.WriteInt( v.C_InviteUserID);
			ins.WriteString( v.MemberExpireTime);
			ins.WriteInt( v.Gold);
			ins.WriteInt( v.DogSoul);
			ins.WriteInt( v.GoldBag);
			ins.WriteString( v.TakeGoldBagTime);
			ins.WriteByte( v.Level);
			ins.WriteInt( v.Exp);
			ins.WriteString( v.ProtectEndTime);
			ins.WriteInt( v.PremierCup);
			ins.WriteInt( v.GuildScore);
			ins.WriteByte( v.C_IsVip);
			ins.WriteInt( v.InGuildID);
			ins.WriteString( v.InGuildName);
			ins.WriteInt( v.InGuildFlag);
			ins.WriteByte( v.InGuildPost);
			METHODS.PtCntUserGoodsList_Write(ins, v.GoodsBag);
			METHODS.PtCntUserDogList_Write(ins, v.DogList);
			METHODS.PtCntUserRoomList_Write(ins, v.RoomList);
			METHODS.PtCntUserAddBuffList_Write(ins, v.AddBuffList);
			METHODS.PtCntUserGatherList_Write(ins, v.GatherList);
		}
		
		public static void PtCntUserRoleInfo_Read(OutStream os, out PtCntUserRoleInfo v)
		{
			// The object is created before any field is read, so the out arguments below can write
			// the nested lists straight into its fields.
			v = new PtCntUserRoleInfo();
			
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.C_MyInviteCode = os.ReadString();
			v.C_InviteUserID = os.ReadInt();
			v.MemberExpireTime = os.ReadString();
			v.Gold = os.ReadInt();
			v.DogSoul = os.ReadInt();
			v.GoldBag = os.ReadInt();
			v.TakeGoldBagTime = os.ReadString();
			v.Level = os.ReadByte();
			v.Exp = os.ReadInt();
			v.ProtectEndTime = os.ReadString();
			v.PremierCup = os.ReadInt();
			v.GuildScore = os.ReadInt();
			v.C_IsVip = os.ReadByte();
			v.InGuildID = os.ReadInt();
			v.InGuildName = os.ReadString();
			v.InGuildFlag = os.ReadInt();
			v.InGuildPost = os.ReadByte();
			// Each list Read assigns a new list to its field through out, in the same goods, dogs,
			// rooms, buffs, gathers order the Write used.
			METHODS.PtCntUserGoodsList_Read(os, out v.GoodsBag);
			METHODS.PtCntUserDogList_Read(os, out v.DogList);
			METHODS.PtCntUserRoomList_Read(os, out v.RoomList);
			METHODS.PtCntUserAddBuffList_Read(os, out v.AddBuffList);
			METHODS.PtCntUserGatherList_Read(os, out v.GatherList);
		}
		
		public static void PtCntUserSelfInfo_Write(InStream ins, PtCntUserSelfInfo v)
		{
			// Both unlock fields are single strings, not lists. The ad-score list is the only
			// nested item and comes last.
			ins.WriteString( v.UnlockGoods);
			ins.WriteString( v.UnlockDogs);
			ins.WriteByte( v.OpenedDogShowNum);
			ins.WriteInt( v.C_DestroyDogNum4Agile);
			ins.WriteInt( v.C_DestroyDogNum4Stamina);
			ins.WriteInt( v.C_DestroyDogNum4Charm);
			ins.WriteInt( v.C_FriendLimit);
			METHODS.PtAdScoreList_Write(ins, v.C_AdScoreList);
		}
		
		public static void PtCntUserSelfInfo_Read(OutStream os, out PtCntUserSelfInfo v)
		{
			v = new PtCntUserSelfInfo();
			
			v.UnlockGoods = os.ReadString();
			v.UnlockDogs = os.ReadString();
			v.OpenedDogShowNum = os.ReadByte();
			v.C_DestroyDogNum4Agile = os.ReadInt();
			v.C_DestroyDogNum4Stamina = os.ReadInt();
			v.C_DestroyDogNum4Charm = os.ReadInt();
			v.C_FriendLimit = os.ReadInt();
			// The ad-score list is the last read and fills C_AdScoreList through out.
			METHODS.PtAdScoreList_Read(os, out v.C_AdScoreList);
		}
		
		public static void PtKeyValueInfo_Write(InStream ins, PtKeyValueInfo v)
		{
			ins.WriteString( v.Key);
			ins.WriteString( v.Value);
		}
		
		/// <summary>
		/// Every Fail reply in the ReceiveRequest parsers opens with one of these pairs, read here
		/// before any other body field.
		/// </summary>
		public static void PtKeyValueInfo_Read(OutStream os, out PtKeyValueInfo v)
		{
			v = new PtKeyValueInfo();
			
			v.Key = os.ReadString();
			v.Value = os.ReadString();
		}
		
		/// <summary>
		/// Same shape as PtKeyValueInfo but with two ints instead of two strings, so neither pair
		/// type can be read with the other's codec.
		/// </summary>
		public static void PtIntKeyValueInfo_Write(InStream ins, PtIntKeyValueInfo v)
		{
			ins.WriteInt( v.Key);
			ins.WriteInt( v.Value);
		}
		
		/// <summary>
		/// Key first, then value, both as ints, matching the Write.
		/// </summary>
		public static void PtIntKeyValueInfo_Read(OutStream os, out PtIntKeyValueInfo v)
		{
			v = new PtIntKeyValueInfo();
			
			v.Key = os.ReadInt();
			v.Value = os.ReadInt();
		}
		
		/// <summary>
		/// Writes no bytes, and PtActiveCardInfo_Read only constructs an empty object, so this
		/// record takes no space on the wire. The other empty pairs below work the same way.
		/// </summary>
		public static void PtActiveCardInfo_Write(InStream ins, PtActiveCardInfo v)
		{
		}
		
		public static void PtActiveCardInfo_Read(OutStream os, out PtActiveCardInfo v)
		{
			v = new PtActiveCardInfo();
		}
		
		/// <summary>
		/// The ad ID is a string, while the conversion rate and remaining score are ints.
		/// </summary>
		public static void PtAdScoreInfo_Write(InStream ins, PtAdScoreInfo v)
		{
			ins.WriteString( v.AdID);
			ins.WriteInt( v.ConvertRate);
			ins.WriteInt( v.LeftAdScore);
		}
		
		/// <summary>
		/// Reads the ad ID string first, then the two ints in the Write's order.
		/// </summary>
		public static void PtAdScoreInfo_Read(OutStream os, out PtAdScoreInfo v)
		{
			v = new PtAdScoreInfo();
			
			v.AdID = os.ReadString();
			v.ConvertRate = os.ReadInt();
			v.LeftAdScore = os.ReadInt();
		}
		
		/// <summary>
		/// Writes and reads no bytes, like PtActiveCardInfo.
		/// </summary>
		public static void PtCashLogInfo_Write(InStream ins, PtCashLogInfo v)
		{
		}
		
		public static void PtCashLogInfo_Read(OutStream os, out PtCashLogInfo v)
		{
			v = new PtCashLogInfo();
		}
		
		public static void PtCntActivityInfo_Write(InStream ins, PtCntActivityInfo v)
		{
		}
		
		public static void PtCntActivityInfo_Read(OutStream os, out PtCntActivityInfo v)
		{
			v = new PtCntActivityInfo();
		}
		
		/// <summary>
		/// Only the dog item ID travels; there are no price fields, unlike the goods and pattern
		/// mall records.
		/// </summary>
		public static void PtCntDogMallInfo_Write(InStream ins, PtCntDogMallInfo v)
		{
			ins.WriteInt( v.DogItemID);
		}
		
		public static void PtCntDogMallInfo_Read(OutStream os, out PtCntDogMallInfo v)
		{
			v = new PtCntDogMallInfo();
			
			v.DogItemID = os.ReadInt();
		}
		
		/// <summary>
		/// Goods ID, then the current cash price, then the current gold price, all ints.
		/// PtCntPatternMallInfo uses the same layout with a pattern ID in front.
		/// </summary>
		public static void PtCntGoodsMallInfo_Write(InStream ins, PtCntGoodsMallInfo v)
		{
			ins.WriteInt( v.GoodsID);
			ins.WriteInt( v.CurrCashPrice);
			ins.WriteInt( v.CurrGoldPrice);
		}
		
		/// <summary>
		/// Reads the goods ID and the two prices back in the same order; the prices stay separate
		/// ints.
		/// </summary>
		public static void PtCntGoodsMallInfo_Read(OutStream os, out PtCntGoodsMallInfo v)
		{
			v = new PtCntGoodsMallInfo();
			
			v.GoodsID = os.ReadInt();
			v.CurrCashPrice = os.ReadInt();
			v.CurrGoldPrice = os.ReadInt();
		}
		
		public static void PtCntLbsAddrExploreInfo_Write(InStream ins, PtCntLbsAddrExploreInfo v)
		{
		}
		
		public static void PtCntLbsAddrExploreInfo_Read(OutStream os, out PtCntLbsAddrExploreInfo v)
		{
			v = new PtCntLbsAddrExploreInfo();
		}
		
		public static void PtCntLbsPosUserInfo_Write(InStream ins, PtCntLbsPosUserInfo v)
		{
		}
		
		public static void PtCntLbsPosUserInfo_Read(OutStream os, out PtCntLbsPosUserInfo v)
		{
			v = new PtCntLbsPosUserInfo();
		}
		
		public static void PtCntMailAttachSendInfo_Write(InStream ins, PtCntMailAttachSendInfo v)
		{
		}
		
		public static void PtCntMailAttachSendInfo_Read(OutStream os, out PtCntMailAttachSendInfo v)
		{
			v = new PtCntMailAttachSendInfo();
		}
		
		public static void PtCntPatternMallInfo_Write(InStream ins, PtCntPatternMallInfo v)
		{
			ins.WriteInt( v.PatternID);
			ins.WriteInt( v.CurrCashPrice);
			ins.WriteInt( v.CurrGoldPrice);
		}
		
		public static void PtCntPatternMallInfo_Read(OutStream os, out PtCntPatternMallInfo v)
		{
			v = new PtCntPatternMallInfo();
			
			v.PatternID = os.ReadInt();
			v.CurrCashPrice = os.ReadInt();
			v.CurrGoldPrice = os.ReadInt();
		}
		
		public static void PtCntStreetDogInfo_Write(InStream ins, PtCntStreetDogInfo v)
		{
		}
		
		public static void PtCntStreetDogInfo_Read(OutStream os, out PtCntStreetDogInfo v)
		{
			v = new PtCntStreetDogInfo();
		}
		
		/// <summary>
		/// Only the house number travels. PtCntStreetLodgerInfo below has the identical layout.
		/// </summary>
		public static void PtCntStreetEventInfo_Write(InStream ins, PtCntStreetEventInfo v)
		{
			ins.WriteInt( v.HouseNo);
		}
		
		public static void PtCntStreetEventInfo_Read(OutStream os, out PtCntStreetEventInfo v)
		{
			v = new PtCntStreetEventInfo();
			
			v.HouseNo = os.ReadInt();
		}
		
		public static void PtCntStreetLodgerInfo_Write(InStream ins, PtCntStreetLodgerInfo v)
		{
			ins.WriteInt( v.HouseNo);
		}
		
		public static void PtCntStreetLodgerInfo_Read(OutStream os, out PtCntStreetLodgerInfo v)
		{
			v = new PtCntStreetLodgerInfo();
			
			v.HouseNo = os.ReadInt();
		}
		
		/// <summary>
		/// The buff type is an int passed as is, not through an enum codec, followed by the expiry
		/// time as a string.
		/// </summary>
		public static void PtCntUserAddBuffInfo_Write(InStream ins, PtCntUserAddBuffInfo v)
		{
			ins.WriteInt( v.AddBuffType);
			ins.WriteString( v.ExpireTime);
		}
		
		public static void PtCntUserAddBuffInfo_Read(OutStream os, out PtCntUserAddBuffInfo v)
		{
			v = new PtCntUserAddBuffInfo();
			
			v.AddBuffType = os.ReadInt();
			v.ExpireTime = os.ReadString();
		}
		
		public static void PtCntUserAttentToInfo_Write(InStream ins, PtCntUserAttentToInfo v)
		{
		}
		
		public static void PtCntUserAttentToInfo_Read(OutStream os, out PtCntUserAttentToInfo v)
		{
			v = new PtCntUserAttentToInfo();
		}
		
		public static void PtCntUserBroadCommentInfo_Write(InStream ins, PtCntUserBroadCommentInfo v)
		{
		}
		
		public static void PtCntUserBroadCommentInfo_Read(OutStream os, out PtCntUserBroadCommentInfo v)
		{
			v = new PtCntUserBroadCommentInfo();
		}
		
		public static void PtCntUserBroadInfo_Write(InStream ins, PtCntUserBroadInfo v)
		{
		}
		
		public static void PtCntUserBroadInfo_Read(OutStream os, out PtCntUserBroadInfo v)
		{
			v = new PtCntUserBroadInfo();
		}
		
		/// <summary>
		/// Equipment ID int, unique ID string and expiry string; the Read takes them back in that
		/// order.
		/// </summary>
		public static void PtCntUserDogEquipInfo_Write(InStream ins, PtCntUserDogEquipInfo v)
		{
			ins.WriteInt( v.EquipID);
			ins.WriteString( v.UniqueID);
			ins.WriteString( v.ExpireTime);
		}
		
		public static void PtCntUserDogEquipInfo_Read(OutStream os, out PtCntUserDogEquipInfo v)
		{
			v = new PtCntUserDogEquipInfo();
			
			v.EquipID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.ExpireTime = os.ReadString();
		}
		
		/// <summary>
		/// A shorter dog record than PtGmUserDogInfo, with its own field set; for example,
		/// C_BaseCharm appears only here. The two layouts therefore cannot be read with each
		/// other's codec.
		/// </summary>
		public static void PtCntUserDogInfo_Write(InStream ins, PtCntUserDogInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteInt( v.UserDogID);
			ins.WriteInt( v.DogItemID);
			ins.WriteInt( v.Generations);
			ins.WriteString( v.NickName);
			ins.WriteByte( v.Gender);
			ins.WriteByte( v.Traits1);
			ins.WriteByte( v.DogQuality);
			ins.WriteShort( v.BornMotion);
			ins.WriteByte( v.State);
			ins.WriteInt( v.Maturity);
			ins.WriteInt( v.C_MaxMaturity);
			ins.WriteInt( v.Illness);
			ins.WriteShort( v.C_MaxBones);
			ins.WriteShort( v.Bones);
			ins.WriteByte( v.Obedience);
			ins.WriteByte( v.RobFatigue);
			ins.WriteByte( v.Food);
			ins.WriteByte( v.Water);
			ins.WriteByte( v.Clean);
			ins.WriteByte( v.Intimacy);
			ins.WriteShort( v.C_Stamina);
			ins.WriteShort( v.C_Agile);
			ins.WriteInt( v.C_Charm);
			ins.WriteInt( v.C_BaseCharm);
			ins.WriteByte( v.FightOrd);
			ins.WriteByte( v.MarryState);
			ins.WriteInt( v.MateUserID);
			ins.WriteInt( v.MateUserDogID);
			ins.WriteString( v.LastMarryTime);
			ins.WriteString( v.LastCopulationTime);
			ins.WriteByte( v.C_TodayLeftCopulationNum);
			ins.WriteString( v.LastFetationTime);
			ins.WriteByte( v.FetationHealth);
			ins.WriteString( v.LastParturitionTime);
			// As in the PtGmUserDog record, the equipment, pattern and motion lists come last, but
			// here they go through the PtCntUserDog list codecs.
			METHODS.PtCntUserDogEquipList_Write(ins, v.EquipList);
			METHODS.PtCntUserDogPatternList_Write(ins, v.PatternList);
			METHODS.PtCntUserDogMotionList_Write(ins, v.MotionList);
		}
		
		/// <summary>
		/// Mirrors PtCntUserDogInfo_Write field for field. A single swapped byte or short read
		/// would misalign every field after it, including the three lists.
		/// </summary>
		public static void PtCntUserDogInfo_Read(OutStream os, out PtCntUserDogInfo v)
		{
			v = new PtCntUserDogInfo();
			
			v.UserID = os.ReadInt();
			v.UserDogID = os.ReadInt();
			v.DogItemID = os.ReadInt();
			v.Generations = os.ReadInt();
			v.NickName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Traits1 = os.ReadByte();
			v.DogQuality = os.ReadByte();
			v.BornMotion = os.ReadShort();
			v.State = os.ReadByte();
			v.Maturity = os.ReadInt();
			v.C_MaxMaturity = os.ReadInt();
			v.Illness = os.ReadInt();
			v.C_MaxBones = os.ReadShort();
			v.Bones = os.ReadShort();
			v.Obedience = os.ReadByte();
			v.RobFatigue = os.ReadByte();
			v.Food = os.ReadByte();
			v.Water = os.ReadByte();
			v.Clean = os.ReadByte();
			v.Intimacy = os.ReadByte();
			v.C_Stamina = os.ReadShort();
			v.C_Agile = os.ReadShort();
			v.C_Charm = os.ReadInt();
			v.C_BaseCharm = os.ReadInt();
			v.FightOrd = os.ReadByte();
			v.MarryState = os.ReadByte();
			v.MateUserID = os.ReadInt();
			v.MateUserDogID = os.ReadInt();
			v.LastMarryTime = os.ReadString();
			v.LastCopulationTime = os.ReadString();
			v.C_TodayLeftCopulationNum = os.ReadByte();
			v.LastFetationTime = os.ReadString();
			v.FetationHealth = os.ReadByte();
			v.LastParturitionTime = os.ReadString();
			METHODS.PtCntUserDogEquipList_Read(os, out v.EquipList);
			METHODS.PtCntUserDogPatternList_Read(os, out v.PatternList);
			METHODS.PtCntUserDogMotionList_Read(os, out v.MotionList);
		}
		
		public static void PtCntUserDogMotionInfo_Write(InStream ins, PtCntUserDogMotionInfo v)
		{
			// MotionID is a short, the level a byte and the skill experience an int. Each is read
			// back with the method of the same type.
			ins.WriteShort( v.MotionID);
			ins.WriteByte( v.Level);
			ins.WriteInt( v.SkillExp);
		}
		
		public static void PtCntUserDogMotionInfo_Read(OutStream os, out PtCntUserDogMotionInfo v)
		{
			v = new PtCntUserDogMotionInfo();
			
			v.MotionID = os.ReadShort();
			v.Level = os.ReadByte();
			v.SkillExp = os.ReadInt();
		}
		
		public static void PtCntUserDogPatternInfo_Write(InStream ins, PtCntUserDogPatternInfo v)
		{
			// Pattern position, expiry, draw time and name are strings, while the born flag and
			// the type are bytes. They are interleaved in this exact order.
			ins.WriteInt( v.PatternID);
			ins.WriteString( v.PatternPos);
			ins.WriteByte( v.BornPattern);
			ins.WriteString( v.ExpireTime);
			ins.WriteString( v.DrawTime);
			ins.WriteString( v.C_PatternName);
			ins.WriteByte( v.C_PatternType);
		}
		
		public static void PtCntUserDogPatternInfo_Read(OutStream os, out PtCntUserDogPatternInfo v)
		{
			v = new PtCntUserDogPatternInfo();
			
			v.PatternID = os.ReadInt();
			v.PatternPos = os.ReadString();
			v.BornPattern = os.ReadByte();
			v.ExpireTime = os.ReadString();
			v.DrawTime = os.ReadString();
			v.C_PatternName = os.ReadString();
			v.C_PatternType = os.ReadByte();
		}
		
		public static void PtCntUserFansInfo_Write(InStream ins, PtCntUserFansInfo v)
		{
		}
		
		public static void PtCntUserFansInfo_Read(OutStream os, out PtCntUserFansInfo v)
		{
			v = new PtCntUserFansInfo();
		}
		
		public static void PtCntUserFriendInfo_Write(InStream ins, PtCntUserFriendInfo v)
		{
			// RelationShip and RelationShipToMe are separate ints, split by four other fields. The
			// online flag is the last byte.
			ins.WriteInt( v.FriendUserID);
			ins.WriteInt( v.RelationShip);
			ins.WriteString( v.RoleName);
			ins.WriteByte( v.Gender);
			ins.WriteString( v.Icon);
			ins.WriteByte( v.Level);
			ins.WriteInt( v.RelationShipToMe);
			ins.WriteByte( v.C_IsOnline);
		}
		
		/// <summary>
		/// Reads the eight fields back into a new object in the same sequence, including the late
		/// RelationShipToMe.
		/// </summary>
		public static void PtCntUserFriendInfo_Read(OutStream os, out PtCntUserFriendInfo v)
		{
			v = new PtCntUserFriendInfo();
			
			v.FriendUserID = os.ReadInt();
			v.RelationShip = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.RelationShipToMe = os.ReadInt();
			v.C_IsOnline = os.ReadByte();
		}
		
		public static void PtCntUserGameLogInfo_Write(InStream ins, PtCntUserGameLogInfo v)
		{
			// The log type leads the record, and the log context sits after the related-user
			// fields. Both go through their enum codecs.
			METHODS.EnumGameLogType_Write(ins, v.LogType);
			ins.WriteInt( v.RelatedUserID);
			ins.WriteString( v.RelatedRoleName);
			ins.WriteByte( v.RelatedGender);
			ins.WriteString( v.RelatedIcon);
			ins.WriteByte( v.RelatedLevel);
			METHODS.EnumGameLogContext_Write(ins, v.LogContext);
			ins.WriteString( v.LogParam);
			ins.WriteString( v.CommentMsg);
			ins.WriteByte( v.FriendAudited);
		}
		
		public static void PtCntUserGameLogInfo_Read(OutStream os, out PtCntUserGameLogInfo v)
		{
			v = new PtCntUserGameLogInfo();
			
			// Reads the log type with the same codec the game-log list reply uses for its header
			// field.
			METHODS.EnumGameLogType_Read(os, out v.LogType);
			v.RelatedUserID = os.ReadInt();
			v.RelatedRoleName = os.ReadString();
			v.RelatedGender = os.ReadByte();
			v.RelatedIcon = os.ReadString();
			v.RelatedLevel = os.ReadByte();
			METHODS.EnumGameLogContext_Read(os, out v.LogContext);
			v.LogParam = os.ReadString();
			v.CommentMsg = os.ReadString();
			v.FriendAudited = os.ReadByte();
		}
		
		/// <summary>
		/// No bytes either way; a gather record is created empty on read.
		/// </summary>
		public static void PtCntUserGatherInfo_Write(InStream ins, PtCntUserGatherInfo v)
		{
		}
		
		public static void PtCntUserGatherInfo_Read(OutStream os, out PtCntUserGatherInfo v)
		{
			v = new PtCntUserGatherInfo();
		}
		
		/// <summary>
		/// The goods class goes out last, as an Int32 code from EnumGoodsClass_Write.
		/// </summary>
		public static void PtCntUserGoodsInfo_Write(InStream ins, PtCntUserGoodsInfo v)
		{
			ins.WriteInt( v.GoodsID);
			ins.WriteString( v.UniqueID);
			ins.WriteInt( v.Num);
			ins.WriteString( v.ExpireTime);
			METHODS.EnumGoodsClass_Write(ins, v.C_GoodsClass);
		}
		
		public static void PtCntUserGoodsInfo_Read(OutStream os, out PtCntUserGoodsInfo v)
		{
			v = new PtCntUserGoodsInfo();
			
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.ExpireTime = os.ReadString();
			// An unknown class code throws here, after the other four fields have already been
			// consumed.
			METHODS.EnumGoodsClass_Read(os, out v.C_GoodsClass);
		}
		
		public static void PtCntUserMailAttachInfo_Write(InStream ins, PtCntUserMailAttachInfo v)
		{
		}
		
		public static void PtCntUserMailAttachInfo_Read(OutStream os, out PtCntUserMailAttachInfo v)
		{
			v = new PtCntUserMailAttachInfo();
		}
		
		public static void PtCntUserMailInfo_Write(InStream ins, PtCntUserMailInfo v)
		{
			// The mail ID is written as a long, the only long in this file, so the Read must use
			// ReadLong to stay aligned.
			ins.WriteLong( v.MailID);
			ins.WriteByte( v.IsReaded);
		}
		
		public static void PtCntUserMailInfo_Read(OutStream os, out PtCntUserMailInfo v)
		{
			v = new PtCntUserMailInfo();
			
			v.MailID = os.ReadLong();
			v.IsReaded = os.ReadByte();
		}
		
		public static void PtCntUserMessageInfo_Write(InStream ins, PtCntUserMessageInfo v)
		{
		}
		
		public static void PtCntUserMessageInfo_Read(OutStream os, out PtCntUserMessageInfo v)
		{
			v = new PtCntUserMessageInfo();
		}
		
		public static void PtCntUserRoomInfo_Write(InStream ins, PtCntUserRoomInfo v)
		{
			// Room ID and theme are shorts placed around the name string. Comfort and worth each
			// travel as a base value and a C_ value, followed by the room-set list.
			ins.WriteShort( v.RoomID);
			ins.WriteString( v.RoomName);
			ins.WriteShort( v.RoomTheme);
			ins.WriteInt( v.BaseComfort);
			ins.WriteInt( v.C_Comfort);
			ins.WriteInt( v.BaseWorth);
			ins.WriteInt( v.C_RoomWorth);
			METHODS.PtCntUserRoomSetList_Write(ins, v.RoomSet);
		}
		
		/// <summary>
		/// The room-set list is read last into v.RoomSet, after the seven scalar and string fields.
		/// </summary>
		public static void PtCntUserRoomInfo_Read(OutStream os, out PtCntUserRoomInfo v)
		{
			v = new PtCntUserRoomInfo();
			
			v.RoomID = os.ReadShort();
			v.RoomName = os.ReadString();
			v.RoomTheme = os.ReadShort();
			v.BaseComfort = os.ReadInt();
			v.C_Comfort = os.ReadInt();
			v.BaseWorth = os.ReadInt();
			v.C_RoomWorth = os.ReadInt();
			METHODS.PtCntUserRoomSetList_Read(os, out v.RoomSet);
		}
		
		/// <summary>
		/// A room-set entry is only its unique ID string.
		/// </summary>
		public static void PtCntUserRoomSetInfo_Write(InStream ins, PtCntUserRoomSetInfo v)
		{
			ins.WriteString( v.UniqueID);
		}
		
		public static void PtCntUserRoomSetInfo_Read(OutStream os, out PtCntUserRoomSetInfo v)
		{
			v = new PtCntUserRoomSetInfo();
			
			v.UniqueID = os.ReadString();
		}
		
		public static void PtCntUserTaskCondInfo_Write(InStream ins, PtCntUserTaskCondInfo v)
		{
		}
		
		public static void PtCntUserTaskCondInfo_Read(OutStream os, out PtCntUserTaskCondInfo v)
		{
			v = new PtCntUserTaskCondInfo();
		}
		
		public static void PtCntUserTaskInfo_Write(InStream ins, PtCntUserTaskInfo v)
		{
			ins.WriteInt( v.TaskID);
			ins.WriteByte(v.State);
			ins.WriteInt(v.FinishNum);
		}
		
		/// <summary>
		/// State is one byte between two ints; reading it with any other width would shift
		/// FinishNum.
		/// </summary>
		public static void PtCntUserTaskInfo_Read(OutStream os, out PtCntUserTaskInfo v)
		{
			v = new PtCntUserTaskInfo();
			
			v.TaskID = os.ReadInt();
			v.State = os.ReadByte();
			v.FinishNum = os.ReadInt();
		}
		
		public static void PtCntUserVisitedLogInfo_Write(InStream ins, PtCntUserVisitedLogInfo v)
		{
		}
		
		public static void PtCntUserVisitedLogInfo_Read(OutStream os, out PtCntUserVisitedLogInfo v)
		{
			v = new PtCntUserVisitedLogInfo();
		}
		
		public static void PtDogPropChangeInfo_Write(InStream ins, PtDogPropChangeInfo v)
		{
		}
		
		public static void PtDogPropChangeInfo_Read(OutStream os, out PtDogPropChangeInfo v)
		{
			v = new PtDogPropChangeInfo();
		}
		
		public static void PtExposeLogInfo_Write(InStream ins, PtExposeLogInfo v)
		{
		}
		
		public static void PtExposeLogInfo_Read(OutStream os, out PtExposeLogInfo v)
		{
			v = new PtExposeLogInfo();
		}
		
		public static void PtFreshCowryLogInfo_Write(InStream ins, PtFreshCowryLogInfo v)
		{
		}
		
		public static void PtFreshCowryLogInfo_Read(OutStream os, out PtFreshCowryLogInfo v)
		{
			v = new PtFreshCowryLogInfo();
		}
		
		/// <summary>
		/// Rank index then score, both ints. PtStreetFightRankInfo has the same layout.
		/// </summary>
		public static void PtGameRankInfo_Write(InStream ins, PtGameRankInfo v)
		{
			ins.WriteInt( v.RankIdx);
			ins.WriteInt( v.Score);
		}
		
		public static void PtGameRankInfo_Read(OutStream os, out PtGameRankInfo v)
		{
			v = new PtGameRankInfo();
			
			v.RankIdx = os.ReadInt();
			v.Score = os.ReadInt();
		}
		
		/// <summary>
		/// The PtGmUserDog equipment, motion and pattern items below write and read no bytes.
		/// </summary>
		public static void PtGmUserDogEquipInfo_Write(InStream ins, PtGmUserDogEquipInfo v)
		{
		}
		
		public static void PtGmUserDogEquipInfo_Read(OutStream os, out PtGmUserDogEquipInfo v)
		{
			v = new PtGmUserDogEquipInfo();
		}
		
		public static void PtGmUserDogMotionInfo_Write(InStream ins, PtGmUserDogMotionInfo v)
		{
		}
		
		public static void PtGmUserDogMotionInfo_Read(OutStream os, out PtGmUserDogMotionInfo v)
		{
			v = new PtGmUserDogMotionInfo();
		}
		
		public static void PtGmUserDogPatternInfo_Write(InStream ins, PtGmUserDogPatternInfo v)
		{
		}
		
		public static void PtGmUserDogPatternInfo_Read(OutStream os, out PtGmUserDogPatternInfo v)
		{
			v = new PtGmUserDogPatternInfo();
		}
		
		/// <summary>
		/// Guild ID, name, flag and the C_ chair user ID, with the flag written as an int like the
		/// IDs.
		/// </summary>
		public static void PtGuildInfo_Write(InStream ins, PtGuildInfo v)
		{
			ins.WriteInt( v.GuildID);
			ins.WriteString( v.GuildName);
			ins.WriteInt( v.GuildFlag);
			ins.WriteInt( v.C_ChairUserID);
		}
		
		public static void PtGuildInfo_Read(OutStream os, out PtGuildInfo v)
		{
			v = new PtGuildInfo();
			
			v.GuildID = os.ReadInt();
			v.GuildName = os.ReadString();
			v.GuildFlag = os.ReadInt();
			v.C_ChairUserID = os.ReadInt();
		}
		
		public static void PtGuildJoinApplyInfo_Write(InStream ins, PtGuildJoinApplyInfo v)
		{
		}
		
		public static void PtGuildJoinApplyInfo_Read(OutStream os, out PtGuildJoinApplyInfo v)
		{
			v = new PtGuildJoinApplyInfo();
		}
		
		public static void PtGuildMemberInfo_Write(InStream ins, PtGuildMemberInfo v)
		{
		}
		
		public static void PtGuildMemberInfo_Read(OutStream os, out PtGuildMemberInfo v)
		{
			v = new PtGuildMemberInfo();
		}
		
		/// <summary>
		/// Same five fields in the same order as PtSearchedUserInfo: user ID, role name, gender
		/// byte, icon, level byte.
		/// </summary>
		public static void PtOnlineUserInfo_Write(InStream ins, PtOnlineUserInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteString( v.RoleName);
			ins.WriteByte( v.Gender);
			ins.WriteString( v.Icon);
			ins.WriteByte( v.Level);
		}
		
		/// <summary>
		/// Reads the five fields back into a new object; the same sequence appears in
		/// PtSearchedUserInfo_Read.
		/// </summary>
		public static void PtOnlineUserInfo_Read(OutStream os, out PtOnlineUserInfo v)
		{
			v = new PtOnlineUserInfo();
			
			v.UserID = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
		}
		
		public static void PtPushNotifyInfo_Write(InStream ins, PtPushNotifyInfo v)
		{
		}
		
		public static void PtPushNotifyInfo_Read(OutStream os, out PtPushNotifyInfo v)
		{
			v = new PtPushNotifyInfo();
		}
		
		public static void PtRolePropChangeInfo_Write(InStream ins, PtRolePropChangeInfo v)
		{
		}
		
		public static void PtRolePropChangeInfo_Read(OutStream os, out PtRolePropChangeInfo v)
		{
			v = new PtRolePropChangeInfo();
		}
		
		public static void PtRoomSetChangeInfo_Write(InStream ins, PtRoomSetChangeInfo v)
		{
		}
		
		public static void PtRoomSetChangeInfo_Read(OutStream os, out PtRoomSetChangeInfo v)
		{
			v = new PtRoomSetChangeInfo();
		}
		
		public static void PtSearchedUserInfo_Write(InStream ins, PtSearchedUserInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteString( v.RoleName);
			ins.WriteByte( v.Gender);
			ins.WriteString( v.Icon);
			ins.WriteByte( v.Level);
		}
		
		public static void PtSearchedUserInfo_Read(OutStream os, out PtSearchedUserInfo v)
		{
			v = new PtSearchedUserInfo();
			
			v.UserID = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
		}
		
		/// <summary>
		/// The contribution int follows the user ID. The C_ role fields after it are a name string,
		/// a level byte, a gender byte and an icon string.
		/// </summary>
		public static void PtSpointContributeInfo_Write(InStream ins, PtSpointContributeInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteInt( v.Contribution);
			ins.WriteString( v.C_RoleName);
			ins.WriteByte( v.C_RoleLevel);
			ins.WriteByte( v.C_Gender);
			ins.WriteString( v.C_Icon);
		}
		
		public static void PtSpointContributeInfo_Read(OutStream os, out PtSpointContributeInfo v)
		{
			v = new PtSpointContributeInfo();
			
			v.UserID = os.ReadInt();
			v.Contribution = os.ReadInt();
			v.C_RoleName = os.ReadString();
			v.C_RoleLevel = os.ReadByte();
			v.C_Gender = os.ReadByte();
			v.C_Icon = os.ReadString();
		}
		
		public static void PtSpointOccupyGuildInfo_Write(InStream ins, PtSpointOccupyGuildInfo v)
		{
		}
		
		public static void PtSpointOccupyGuildInfo_Read(OutStream os, out PtSpointOccupyGuildInfo v)
		{
			v = new PtSpointOccupyGuildInfo();
		}
		
		public static void PtSpointOccupyGuildMemberInfo_Write(InStream ins, PtSpointOccupyGuildMemberInfo v)
		{
		}
		
		public static void PtSpointOccupyGuildMemberInfo_Read(OutStream os, out PtSpointOccupyGuildMemberInfo v)
		{
			v = new PtSpointOccupyGuildMemberInfo();
		}
		
		public static void PtSpointOccupyInfo_Write(InStream ins, PtSpointOccupyInfo v)
		{
		}
		
		public static void PtSpointOccupyInfo_Read(OutStream os, out PtSpointOccupyInfo v)
		{
			v = new PtSpointOccupyInfo();
		}
		
		public static void PtSpointVieInfo_Write(InStream ins, PtSpointVieInfo v)
		{
		}
		
		public static void PtSpointVieInfo_Read(OutStream os, out PtSpointVieInfo v)
		{
			v = new PtSpointVieInfo();
		}
		
		public static void PtStreetFightRankInfo_Write(InStream ins, PtStreetFightRankInfo v)
		{
			ins.WriteInt( v.RankIdx);
			ins.WriteInt( v.Score);
		}
		
		public static void PtStreetFightRankInfo_Read(OutStream os, out PtStreetFightRankInfo v)
		{
			v = new PtStreetFightRankInfo();
			
			v.RankIdx = os.ReadInt();
			v.Score = os.ReadInt();
		}
		
		/// <summary>
		/// RankNo comes first, before the user ID, and the record ends with RankInt after the level
		/// byte.
		/// </summary>
		public static void PtUserRankInfo_Write(InStream ins, PtUserRankInfo v)
		{
			ins.WriteInt( v.RankNo);
			ins.WriteInt( v.UserID);
			ins.WriteInt( v.HouseNo);
			ins.WriteString( v.RoleName);
			ins.WriteByte( v.Gender);
			ins.WriteString( v.Country);
			ins.WriteString( v.City);
			ins.WriteString( v.Icon);
			ins.WriteByte( v.Level);
			ins.WriteInt( v.RankInt);
		}
		
		/// <summary>
		/// Country and City are two strings between the gender and icon fields. PtVisitUserInfo
		/// puts them in the same place, after its age field.
		/// </summary>
		public static void PtUserRankInfo_Read(OutStream os, out PtUserRankInfo v)
		{
			v = new PtUserRankInfo();
			
			v.RankNo = os.ReadInt();
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.RankInt = os.ReadInt();
		}
		
		/// <summary>
		/// User fields come first, then the dog: UserDogID, DogItemID, C_DogNickName and
		/// C_DogGender close the record.
		/// </summary>
		public static void PtVisitUserInfo_Write(InStream ins, PtVisitUserInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteInt( v.HouseNo);
			ins.WriteString( v.RoleName);
			ins.WriteByte( v.Gender);
			ins.WriteString( v.Birthday);
			ins.WriteInt( v.C_Age);
			ins.WriteString( v.Country);
			ins.WriteString( v.City);
			ins.WriteString( v.Icon);
			ins.WriteByte( v.Level);
			ins.WriteInt( v.UserDogID);
			ins.WriteInt( v.DogItemID);
			ins.WriteString( v.C_DogNickName);
			ins.WriteByte( v.C_DogGender);
		}
		
		/// <summary>
		/// Birthday travels as a string and C_Age as a separate int; the Read does not derive one
		/// from the other.
		/// </summary>
		public static void PtVisitUserInfo_Read(OutStream os, out PtVisitUserInfo v)
		{
			v = new PtVisitUserInfo();
			
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.UserDogID = os.ReadInt();
			v.DogItemID = os.ReadInt();
			v.C_DogNickName = os.ReadString();
			v.C_DogGender = os.ReadByte();
		}
		
		/// <summary>
		/// The comment list nested at the end of PtUserBroadInfo.
		/// </summary>
		public static void PtUserBroadCommentList_Write(InStream ins, PtUserBroadCommentList v)
		{
			// The count goes out as a ushort, so a list must hold at most 65535 items for the Read
			// to see them all. Three comments write count 3 and then three records.
			ins.WriteUShort((ushort)v.Count);
			foreach(PtUserBroadCommentInfo _item in v)
			{
				METHODS.PtUserBroadCommentInfo_Write(ins, _item);
			}
		}
		
		public static void PtUserBroadCommentList_Read(OutStream os, out PtUserBroadCommentList v)
		{
			v = new PtUserBroadCommentList();
			// The count is read first, and the loop reads exactly that many items. A count of 0
			// returns an empty list without reading further.
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtUserBroadCommentInfo _it;
				
				METHODS.PtUserBroadCommentInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		public static void PtUserBabyDogList_Write(InStream ins, PtUserBabyDogList v)
		{
			// v must not be null, since its Count is read before anything is written.
			ins.WriteUShort((ushort)v.Count);
			foreach(PtUserBabyDogInfo _item in v)
			{
				METHODS.PtUserBabyDogInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Items are read with PtUserBabyDogInfo_Read one at a time and appended in stream order.
		/// </summary>
		public static void PtUserBabyDogList_Read(OutStream os, out PtUserBabyDogList v)
		{
			v = new PtUserBabyDogList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtUserBabyDogInfo _it;
				
				METHODS.PtUserBabyDogInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		public static void PtKeyValueList_Write(InStream ins, PtKeyValueList v)
		{
			// Used by the garbage clean-time reply 3257. Each pair costs two strings after the
			// shared ushort count.
			ins.WriteUShort((ushort)v.Count);
			foreach(PtKeyValueInfo _item in v)
			{
				METHODS.PtKeyValueInfo_Write(ins, _item);
			}
		}
		
		public static void PtKeyValueList_Read(OutStream os, out PtKeyValueList v)
		{
			// A new list is made even when the count is 0, so after a successful read the out
			// value is never null.
			v = new PtKeyValueList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtKeyValueInfo _it;
				
				METHODS.PtKeyValueInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		public static void PtIntKeyValueList_Write(InStream ins, PtIntKeyValueList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtIntKeyValueInfo _item in v)
			{
				METHODS.PtIntKeyValueInfo_Write(ins, _item);
			}
		}
		
		public static void PtIntKeyValueList_Read(OutStream os, out PtIntKeyValueList v)
		{
			// Key and value of each item are ints here, unlike PtKeyValueList.
			v = new PtIntKeyValueList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtIntKeyValueInfo _it;
				
				METHODS.PtIntKeyValueInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		public static void PtIntList_Write(InStream ins, PtIntList v)
		{
			// Ints are written directly, with no item codec. For example, [5, 7] becomes count 2
			// followed by the ints 5 and 7.
			ins.WriteUShort((ushort)v.Count);
			foreach(int _item in v)
			{
				ins.WriteInt(_item);
			}
		}
		
		public static void PtIntList_Read(OutStream os, out PtIntList v)
		{
			v = new PtIntList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				// Each ReadInt both reads and appends, so the stream order becomes the list order.
				v.Add(os.ReadInt());
			}
		}
		
		public static void PtByteList_Write(InStream ins, PtByteList v)
		{
			// Each byte goes out individually after the count, not as one block.
			ins.WriteUShort((ushort)v.Count);
			foreach(byte _item in v)
			{
				ins.WriteByte(_item);
			}
		}
		
		public static void PtByteList_Read(OutStream os, out PtByteList v)
		{
			// Every byte read is appended in order; a count of 2 followed by 9 and 4 gives the
			// list [9, 4].
			v = new PtByteList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				v.Add(os.ReadByte());
			}
		}
		
		/// <summary>
		/// Produces the same bytes as PtKeyValueList_Write for the same pairs, since both use
		/// PtKeyValueInfo_Write for their items; only the list type differs.
		/// </summary>
		public static void PtAdList_Write(InStream ins, PtAdList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtKeyValueInfo _item in v)
			{
				METHODS.PtKeyValueInfo_Write(ins, _item);
			}
		}
		
		public static void PtAdList_Read(OutStream os, out PtAdList v)
		{
			// Reading yields a PtAdList, so a body written as a PtKeyValueList with identical
			// pairs would decode to the same entries.
			v = new PtAdList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtKeyValueInfo _it;
				
				METHODS.PtKeyValueInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
	}
}
