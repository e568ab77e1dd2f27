/*
 * Converts game records and lists of them to and from a sequential binary stream. Each _Write
 * method pushes a record's fields onto an InStream in a fixed order, and the matching _Read method
 * creates a fresh record and pulls the same fields back from an OutStream in that same order.
 * Nothing in the bytes marks field names or boundaries, so a Write and its Read must list the same
 * fields, with the same widths, in the same sequence, or every later value is misread. Nested
 * records and enums are encoded inline by calling other METHODS codecs. Lists are written as a
 * 16-bit count followed by each item, and read back by looping that many times.
 */
namespace protocol
{
	public partial class METHODS
	{
		/// <summary>
		/// Builds a dog record from the stream. The read order here is the wire layout, so the
		/// sender must emit these fields in exactly this sequence, with the same int, byte, short
		/// or string width on each line.
		/// </summary>
		public static void PtGmUserDogInfo_Read(VirtualWorld.OutStream os, out PtGmUserDogInfo v)
		{
			// The record is created before any read, which also satisfies the out parameter; each
			// later line then fills one field in stream order.
			v = new PtGmUserDogInfo();
			
			v.UserID = os.ReadInt();
			v.UserDogID = os.ReadInt();
			v.DogItemID = os.ReadInt();
			v.C_DogName = os.ReadString();
			v.C_Breed = os.ReadByte();
			v.C_Icon = os.ReadString();
			v.Generations = os.ReadInt();
			v.NoFullBlood = os.ReadByte();
			v.GetTime = os.ReadString();
			v.C_GrowthStage = os.ReadByte();
			v.NickName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Traits1 = os.ReadByte();
			v.DogQuality = os.ReadByte();
			// BornMotion is read as a short, between byte-wide fields; the sender must write it
			// with the same 16-bit width or everything after it shifts.
			v.BornMotion = os.ReadShort();
			v.State = os.ReadByte();
			v.StateChangeTime = os.ReadString();
			v.Level = os.ReadByte();
			v.Exp = os.ReadInt();
			v.C_UpgradeExp = os.ReadInt();
			v.Maturity = os.ReadInt();
			v.C_MaxMaturity = os.ReadInt();
			v.C_Luck = os.ReadByte();
			v.Health = os.ReadByte();
			// The enum is decoded by its own codec straight into the field. Because it is passed
			// as out, C_HealthType must be a field and not a property; the same holds for the
			// three lists read at the end.
			METHODS.EnumHealthType_Read(os, out v.C_HealthType);
			v.C_RateForIllness = os.ReadByte();
			v.LastHealthCalcTime = os.ReadString();
			v.Illness = os.ReadInt();
			v.GetIllnessTime = os.ReadString();
			v.Comfort = os.ReadInt();
			v.C_Comfort = os.ReadInt();
			v.BaseMaxBones = os.ReadShort();
			v.C_MaxBones = os.ReadShort();
			v.Bones = os.ReadShort();
			v.LastBonesCalcTime = os.ReadString();
			v.Obedience = os.ReadByte();
			v.LastObedienceCalcTime = os.ReadString();
			v.RobFatigue = os.ReadByte();
			v.LastRobFatigueCalcTime = os.ReadString();
			v.Food = os.ReadByte();
			v.C_FoodDuceSpeed = os.ReadByte();
			v.LastFoodCalcTime = os.ReadString();
			v.Water = os.ReadByte();
			v.C_WaterDuceSpeed = os.ReadByte();
			v.LastWaterCalcTime = os.ReadString();
			v.Clean = os.ReadByte();
			v.C_CleanDuceSpeed = os.ReadByte();
			v.LastCleanCalcTime = os.ReadString();
			v.Intimacy = os.ReadByte();
			v.C_IntimacyDuceSpeed = os.ReadByte();
			v.LastIntimacyCalcTime = os.ReadString();
			v.Speed = os.ReadShort();
			v.C_Speed = os.ReadShort();
			v.Stamina = os.ReadShort();
			v.C_Stamina = os.ReadShort();
			v.Agile = os.ReadShort();
			v.C_Agile = os.ReadShort();
			v.Charm = os.ReadInt();
			v.C_Charm = os.ReadInt();
			v.FightOrd = os.ReadByte();
			v.PraisedTimes = os.ReadInt();
			v.DogScore = os.ReadInt();
			v.PremierWinNum = os.ReadInt();
			v.MarryState = os.ReadByte();
			v.MateUserID = os.ReadInt();
			v.MateUserDogID = os.ReadInt();
			v.LastMarryTime = os.ReadString();
			v.MarryTimes = os.ReadByte();
			v.LastDivorceTime = os.ReadString();
			v.LastCopulationTime = os.ReadString();
			v.TodayCopulationNum = os.ReadByte();
			v.LastFetationTime = os.ReadString();
			v.FetationTimes = os.ReadByte();
			v.FetationHealth = os.ReadByte();
			v.LastFetationHealthCalcTime = os.ReadString();
			v.LastParturitionTime = os.ReadString();
			v.ParturitionTimes = os.ReadByte();
			
			// The three nested lists come after all scalar fields and must be read in this order:
			// equipment, patterns, motions. Each list consumes its own count and items before the
			// next one starts.
			METHODS.PtGmUserDogEquipList_Read(os, out v.EquipList);
			METHODS.PtGmUserDogPatternList_Read(os, out v.PatternList);
			METHODS.PtGmUserDogMotionList_Read(os, out v.MotionList);
		}
		
		/// <summary>
		/// Writes a goods entry as nine values. The goods-class enum is encoded by its own codec
		/// between the name string and the sort-order int, which is where PtGmUserGoodsInfo_Read
		/// expects it.
		/// </summary>
		public static void PtGmUserGoodsInfo_Write(VirtualWorld.InStream ins, PtGmUserGoodsInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteInt( v.GoodsID);
			ins.WriteString( v.UniqueID);
			ins.WriteInt( v.Num);
			ins.WriteString( v.ExpireTime);
			ins.WriteString( v.C_GoodsName);
			METHODS.EnumGoodsClass_Write(ins, v.C_GoodsClass);
			ins.WriteInt( v.C_SortOrder);
			ins.WriteByte( v.C_HasExpired);
		}
		
		/// <summary>
		/// Reverses PtGmUserGoodsInfo_Write line for line. For example, UniqueID and ExpireTime are
		/// strings while Num between them is an int, so swapping any two reads would misalign every
		/// later field.
		/// </summary>
		public static void PtGmUserGoodsInfo_Read(VirtualWorld.OutStream os, out PtGmUserGoodsInfo v)
		{
			v = new PtGmUserGoodsInfo();
			
			v.UserID = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.ExpireTime = os.ReadString();
			v.C_GoodsName = os.ReadString();
			METHODS.EnumGoodsClass_Read(os, out v.C_GoodsClass);
			v.C_SortOrder = os.ReadInt();
			v.C_HasExpired = os.ReadByte();
		}
		
		/// <summary>
		/// Writes one placed furniture item in this order: identity and name, two enums, the unique
		/// id and expiry, position as three ints plus a one-byte facing, then an extra data string
		/// and two trailing values.
		/// </summary>
		public static void PtGmUserRoomSetInfo_Write(VirtualWorld.InStream ins, PtGmUserRoomSetInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteShort( v.RoomID);
			ins.WriteInt( v.FurnitureID);
			ins.WriteString( v.C_FurnitureName);
			// Both enums go through their own codecs, goods class first and then furniture type;
			// PtGmUserRoomSetInfo_Read decodes them in the same order.
			METHODS.EnumGoodsClass_Write(ins, v.C_GoodsClass);
			METHODS.EnumFurnitureType_Write(ins, v.C_FurnitureType);
			ins.WriteString( v.UniqueID);
			ins.WriteString( v.ExpireTime);
			ins.WriteInt( v.PosX);
			ins.WriteInt( v.PosY);
			ins.WriteInt( v.PosZ);
			ins.WriteByte( v.PosForward);
			ins.WriteString( v.Data1);
			ins.WriteString( v.C_NextFurnitureDropTime);
			ins.WriteByte( v.C_HasBeenStolen);
		}
		
		/// <summary>
		/// Mirrors PtGmUserRoomSetInfo_Write. RoomID is read as a short here, so it must stay a
		/// short on the writer side, since a width mismatch would shift all the bytes that follow.
		/// </summary>
		public static void PtGmUserRoomSetInfo_Read(VirtualWorld.OutStream os, out PtGmUserRoomSetInfo v)
		{
			v = new PtGmUserRoomSetInfo();
			
			v.UserID = os.ReadInt();
			v.RoomID = os.ReadShort();
			v.FurnitureID = os.ReadInt();
			v.C_FurnitureName = os.ReadString();
			METHODS.EnumGoodsClass_Read(os, out v.C_GoodsClass);
			METHODS.EnumFurnitureType_Read(os, out v.C_FurnitureType);
			v.UniqueID = os.ReadString();
			v.ExpireTime = os.ReadString();
			v.PosX = os.ReadInt();
			v.PosY = os.ReadInt();
			v.PosZ = os.ReadInt();
			v.PosForward = os.ReadByte();
			v.Data1 = os.ReadString();
			v.C_NextFurnitureDropTime = os.ReadString();
			v.C_HasBeenStolen = os.ReadByte();
		}
		
		/// <summary>
		/// Writes a room header of eight scalar values followed by its whole set of placed items,
		/// so a room's items travel inside the room record rather than separately.
		/// </summary>
		public static void PtGmUserRoomInfo_Write(VirtualWorld.InStream ins, PtGmUserRoomInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteShort( v.RoomID);
			ins.WriteString( v.RoomName);
			ins.WriteShort( v.RoomTheme);
			ins.WriteInt( v.BaseComfort);
			ins.WriteInt( v.C_Comfort);
			ins.WriteInt( v.BaseWorth);
			ins.WriteInt( v.C_RoomWorth);
			// The nested list goes last. Its own count prefix tells the reader how many items to
			// pull, so it needs no extra length field after the header.
			METHODS.PtGmUserRoomSetList_Write(ins, v.RoomSet);
		}
		
		/// <summary>
		/// Reads the eight header values in writer order, then hands the same stream to the list
		/// codec. When that returns, the stream sits just past this room's last item, so a caller
		/// can go straight on to the next record.
		/// </summary>
		public static void PtGmUserRoomInfo_Read(VirtualWorld.OutStream os, out PtGmUserRoomInfo v)
		{
			v = new PtGmUserRoomInfo();
			
			v.UserID = os.ReadInt();
			v.RoomID = os.ReadShort();
			v.RoomName = os.ReadString();
			v.RoomTheme = os.ReadShort();
			v.BaseComfort = os.ReadInt();
			v.C_Comfort = os.ReadInt();
			v.BaseWorth = os.ReadInt();
			v.C_RoomWorth = os.ReadInt();
			
			METHODS.PtGmUserRoomSetList_Read(os, out v.RoomSet);
		}
		
		/// <summary>
		/// Three ints, then the expiry string; the Read below mirrors this directly.
		/// </summary>
		public static void PtGmUserAddBuffInfo_Write(VirtualWorld.InStream ins, PtGmUserAddBuffInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteInt( v.AddBuffType);
			ins.WriteInt( v.TargetDogID);
			ins.WriteString( v.ExpireTime);
		}
		
		/// <summary>
		/// Creates the record and fills it in the writer's order; on return the stream sits just
		/// past ExpireTime.
		/// </summary>
		public static void PtGmUserAddBuffInfo_Read(VirtualWorld.OutStream os, out PtGmUserAddBuffInfo v)
		{
			v = new PtGmUserAddBuffInfo();
			
			v.UserID = os.ReadInt();
			v.AddBuffType = os.ReadInt();
			v.TargetDogID = os.ReadInt();
			v.ExpireTime = os.ReadString();
		}
		
		/// <summary>
		/// A task condition is identified by UserID and TaskID ints plus a CondID written as a
		/// single byte, followed by two strings and a one-byte flag.
		/// </summary>
		public static void PtGmUserTaskCondInfo_Write(VirtualWorld.InStream ins, PtGmUserTaskCondInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteInt( v.TaskID);
			ins.WriteByte( v.CondID);
			ins.WriteString( v.DataWhenCreate);
			ins.WriteString( v.C_DataCurrent);
			ins.WriteByte( v.C_IsReach);
		}
		
		/// <summary>
		/// Mirror of PtGmUserTaskCondInfo_Write; CondID must be read as a byte to keep the two
		/// strings after it aligned.
		/// </summary>
		public static void PtGmUserTaskCondInfo_Read(VirtualWorld.OutStream os, out PtGmUserTaskCondInfo v)
		{
			v = new PtGmUserTaskCondInfo();
			
			v.UserID = os.ReadInt();
			v.TaskID = os.ReadInt();
			v.CondID = os.ReadByte();
			v.DataWhenCreate = os.ReadString();
			v.C_DataCurrent = os.ReadString();
			v.C_IsReach = os.ReadByte();
		}
		
		/// <summary>
		/// Writes a task's six scalar fields and then its condition list, so each task carries all
		/// its conditions inline.
		/// </summary>
		public static void PtGmUserTaskInfo_Write(VirtualWorld.InStream ins, PtGmUserTaskInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteInt( v.TaskID);
			ins.WriteByte( v.State);
			ins.WriteString( v.AcceptTime);
			ins.WriteString( v.FinishTime);
			ins.WriteInt( v.FinishNum);
			// The condition list follows FinishNum directly; the reader expects it at exactly this
			// position.
			METHODS.PtGmUserTaskCondList_Write(ins, v.CondList);
		}
		
		/// <summary>
		/// Mirrors PtGmUserTaskInfo_Write; CondList is filled last by the list codec, which
		/// continues from the current stream position.
		/// </summary>
		public static void PtGmUserTaskInfo_Read(VirtualWorld.OutStream os, out PtGmUserTaskInfo v)
		{
			v = new PtGmUserTaskInfo();
			
			v.UserID = os.ReadInt();
			v.TaskID = os.ReadInt();
			v.State = os.ReadByte();
			v.AcceptTime = os.ReadString();
			v.FinishTime = os.ReadString();
			v.FinishNum = os.ReadInt();
			
			METHODS.PtGmUserTaskCondList_Read(os, out v.CondList);
		}
		
		/// <summary>
		/// Writes the full role record: a long run of scalar fields covering profile, currencies,
		/// level, house, unlocks, fatigue, guild, contacts and block state, then the activity-state
		/// enum, three more scalars and nine nested lists. Any field added, removed or moved here
		/// must change the same way in PtGmUserRoleInfo_Read, because the two stay aligned only
		/// through matching line order.
		/// </summary>
		public static void PtGmUserRoleInfo_Write(VirtualWorld.InStream ins, PtGmUserRoleInfo v)
		{
			ins.WriteInt( v.UserID);
			ins.WriteInt( v.HouseNo);
			ins.WriteString( v.RoleName);
			ins.WriteByte( v.Gender);
			ins.WriteString( v.Birthday);
			ins.WriteInt( v.C_Age);
			ins.WriteString( v.Blood);
			ins.WriteString( v.Country);
			ins.WriteString( v.City);
			ins.WriteString( v.Icon);
			ins.WriteString( v.Signature);
			ins.WriteByte( v.HasDogReal);
			ins.WriteString( v.HasDogBreedReal);
			ins.WriteString( v.CreateTime);
			ins.WriteString( v.C_MyInviteCode);
			ins.WriteString( v.UsedInviteCode);
			ins.WriteString( v.MemberExpireTime);
			ins.WriteByte( v.AgeControl);
			ins.WriteInt( v.Gold);
			ins.WriteInt( v.Gem);
			ins.WriteInt( v.DogSoul);
			ins.WriteInt( v.GoldBag);
			ins.WriteString( v.TakeGoldBagTime);
			ins.WriteByte( v.GoldBagLvl);
			ins.WriteInt( v.C_GoldBagMax);
			ins.WriteInt( v.C_GoldBagUpdNeed);
			ins.WriteByte( v.Level);
			ins.WriteInt( v.Exp);
			ins.WriteInt( v.C_UpgradeExp);
			ins.WriteString( v.ProtectEndTime);
			ins.WriteInt( v.HouseWorth);
			ins.WriteInt( v.VisitedToday);
			ins.WriteString( v.LastVisitedTime);
			ins.WriteInt( v.VisitedTotal);
			ins.WriteInt( v.HousePraisedTimes);
			ins.WriteInt( v.HouseScore);
			ins.WriteInt( v.PremierCup);
			ins.WriteInt( v.GuildScore);
			ins.WriteInt( v.HouseID);
			ins.WriteString( v.HouseUniqueID);
			ins.WriteString( v.HouseExpireTime);
			ins.WriteString( v.UnlockGoods);
			ins.WriteString( v.UnlockDogs);
			ins.WriteString( v.UnlockPatterns);
			ins.WriteByte( v.OpenedDogShowNum);
			ins.WriteByte( v.C_DogLimit);
			ins.WriteByte( v.C_IsVip);
			ins.WriteString( v.OnceHasDogBreeds);
			ins.WriteInt( v.C_OnceHasDogBreedsNum);
			ins.WriteShort( v.C_HasDogTitle);
			ins.WriteShort( v.GainFatigue);
			ins.WriteString( v.LastGainFatigueCalcTime);
			ins.WriteShort( v.C_GainMobilityLimit);
			ins.WriteShort( v.StealFatigue);
			ins.WriteString( v.LastStealFatigueCalcTime);
			ins.WriteShort( v.C_StealMobilityLimit);
			ins.WriteString( v.HasFreshCowryTimeSet);
			ins.WriteInt( v.DestroyDog4Agile);
			ins.WriteInt( v.DestroyDog4Stamina);
			ins.WriteInt( v.DestroyDog4Charm);
			ins.WriteInt( v.ActivityChargedCash);
			ins.WriteString( v.LastChargedTime);
			ins.WriteByte( v.TodayMarrayTimes);
			ins.WriteString( v.LastMarrayTime);
			ins.WriteString( v.BornSelfHoldSet);
			ins.WriteInt( v.InGuildID);
			ins.WriteString( v.InGuildName);
			ins.WriteInt( v.InGuildFlag);
			ins.WriteByte( v.InGuildPost);
			ins.WriteInt( v.FriendNum);
			ins.WriteInt( v.MaxRelationShip);
			ins.WriteInt( v.AttentToNum);
			ins.WriteInt( v.FansNum);
			ins.WriteInt( v.ChargedCash);
			ins.WriteString( v.ChargeTimesSet);
			ins.WriteByte( v.DeviceType);
			ins.WriteByte( v.SameMacLogin);
			ins.WriteByte( v.IsBlocked);
			ins.WriteString( v.BlockEndTime);
			// The activity-state enum sits between BlockEndTime and CurrUserDogID; the read side
			// decodes it at the same position through its own enum codec.
			METHODS.EnumRoleActState_Write(ins, v.ActState);
			ins.WriteInt( v.CurrUserDogID);
			ins.WriteInt( v.VisitedUserID);
			ins.WriteByte( v.IsReturnVisit);
			// Nine lists follow in fixed order: goods, dogs, rooms, buffs, operation acts, tasks,
			// gathers, game scores and street fights. Each writes its own count and then its
			// items, so the size of a role record grows with its contents and can only be read
			// back with the same nested sequence.
			METHODS.PtGmUserGoodsList_Write(ins, v.GoodsBag);
			METHODS.PtGmUserDogList_Write(ins, v.DogList);
			METHODS.PtGmUserRoomList_Write(ins, v.RoomList);
			METHODS.PtGmUserAddBuffList_Write(ins, v.AddBuffList);
			METHODS.PtUserOperActList_Write(ins, v.OperActList);
			METHODS.PtGmUserTaskList_Write(ins, v.TaskList);
			METHODS.PtUserGatherList_Write(ins, v.GatherList);
			METHODS.PtUserGameScoreList_Write(ins, v.GameScoreList);
			METHODS.PtUserStreetFightList_Write(ins, v.StreetFightList);
		}
		
		/// <summary>
		/// Reads the role record in the writer's order. The lists at the end begin right where the
		/// scalar fields stop, so they can only be read after IsReturnVisit.
		/// </summary>
		public static void PtGmUserRoleInfo_Read(VirtualWorld.OutStream os, out PtGmUserRoleInfo v)
		{
			// Created first so every later line can assign into it, including the out targets of
			// the enum and list codecs.
			v = new PtGmUserRoleInfo();
			
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.RoleName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.C_Age = os.ReadInt();
			v.Blood = os.ReadString();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Signature = os.ReadString();
			v.HasDogReal = os.ReadByte();
			v.HasDogBreedReal = os.ReadString();
			v.CreateTime = os.ReadString();
			v.C_MyInviteCode = os.ReadString();
			v.UsedInviteCode = os.ReadString();
			v.MemberExpireTime = os.ReadString();
			v.AgeControl = os.ReadByte();
			v.Gold = os.ReadInt();
			v.Gem = os.ReadInt();
			v.DogSoul = os.ReadInt();
			v.GoldBag = os.ReadInt();
			v.TakeGoldBagTime = os.ReadString();
			v.GoldBagLvl = os.ReadByte();
			v.C_GoldBagMax = os.ReadInt();
			v.C_GoldBagUpdNeed = os.ReadInt();
			v.Level = os.ReadByte();
			v.Exp = os.ReadInt();
			v.C_UpgradeExp = os.ReadInt();
			v.ProtectEndTime = os.ReadString();
			v.HouseWorth = os.ReadInt();
			v.VisitedToday = os.ReadInt();
			v.LastVisitedTime = os.ReadString();
			v.VisitedTotal = os.ReadInt();
			v.HousePraisedTimes = os.ReadInt();
			v.HouseScore = os.ReadInt();
			v.PremierCup = os.ReadInt();
			v.GuildScore = os.ReadInt();
			v.HouseID = os.ReadInt();
			v.HouseUniqueID = os.ReadString();
			v.HouseExpireTime = os.ReadString();
			v.UnlockGoods = os.ReadString();
			v.UnlockDogs = os.ReadString();
			v.UnlockPatterns = os.ReadString();
			v.OpenedDogShowNum = os.ReadByte();
			v.C_DogLimit = os.ReadByte();
			v.C_IsVip = os.ReadByte();
			v.OnceHasDogBreeds = os.ReadString();
			v.C_OnceHasDogBreedsNum = os.ReadInt();
			v.C_HasDogTitle = os.ReadShort();
			v.GainFatigue = os.ReadShort();
			v.LastGainFatigueCalcTime = os.ReadString();
			v.C_GainMobilityLimit = os.ReadShort();
			v.StealFatigue = os.ReadShort();
			v.LastStealFatigueCalcTime = os.ReadString();
			v.C_StealMobilityLimit = os.ReadShort();
			v.HasFreshCowryTimeSet = os.ReadString();
			v.DestroyDog4Agile = os.ReadInt();
			v.DestroyDog4Stamina = os.ReadInt();
			v.DestroyDog4Charm = os.ReadInt();
			v.ActivityChargedCash = os.ReadInt();
			v.LastChargedTime = os.ReadString();
			v.TodayMarrayTimes = os.ReadByte();
			v.LastMarrayTime = os.ReadString();
			v.BornSelfHoldSet = os.ReadString();
			v.InGuildID = os.ReadInt();
			v.InGuildName = os.ReadString();
			v.InGuildFlag = os.ReadInt();
			v.InGuildPost = os.ReadByte();
			v.FriendNum = os.ReadInt();
			v.MaxRelationShip = os.ReadInt();
			v.AttentToNum = os.ReadInt();
			v.FansNum = os.ReadInt();
			v.ChargedCash = os.ReadInt();
			v.ChargeTimesSet = os.ReadString();
			v.DeviceType = os.ReadByte();
			v.SameMacLogin = os.ReadByte();
			v.IsBlocked = os.ReadByte();
			v.BlockEndTime = os.ReadString();
			// Decoded by the enum codec into the field in place, matching the writer's position
			// between BlockEndTime and CurrUserDogID.
			METHODS.EnumRoleActState_Read(os, out v.ActState);
			v.CurrUserDogID = os.ReadInt();
			v.VisitedUserID = os.ReadInt();
			v.IsReturnVisit = os.ReadByte();
			
			// The nine list reads must keep the writer's order; reading rooms before dogs, for
			// instance, would interpret dog bytes as rooms.
			METHODS.PtGmUserGoodsList_Read(os, out v.GoodsBag);
			METHODS.PtGmUserDogList_Read(os, out v.DogList);
			METHODS.PtGmUserRoomList_Read(os, out v.RoomList);
			METHODS.PtGmUserAddBuffList_Read(os, out v.AddBuffList);
			METHODS.PtUserOperActList_Read(os, out v.OperActList);
			METHODS.PtGmUserTaskList_Read(os, out v.TaskList);
			METHODS.PtUserGatherList_Read(os, out v.GatherList);
			METHODS.PtUserGameScoreList_Read(os, out v.GameScoreList);
			METHODS.PtUserStreetFightList_Read(os, out v.StreetFightList);
		}
		
		/// <summary>
		/// Four ints in fixed order. PtLoginValueInfo uses the same four-int layout with
		/// ContinuousLoginNum first, so the two records cannot be told apart from the bytes; only
		/// the codec the caller chooses decides which one is read.
		/// </summary>
		public static void PtInviteValueInfo_Write(VirtualWorld.InStream ins, PtInviteValueInfo v)
		{
			ins.WriteInt( v.InviteNum);
			ins.WriteInt( v.GoodsID);
			ins.WriteInt( v.GoodsNum);
			ins.WriteInt( v.Value);
		}
		
		/// <summary>
		/// Mirrors PtInviteValueInfo_Write: four int reads in the same order.
		/// </summary>
		public static void PtInviteValueInfo_Read(VirtualWorld.OutStream os, out PtInviteValueInfo v)
		{
			v = new PtInviteValueInfo();
			
			v.InviteNum = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.GoodsNum = os.ReadInt();
			v.Value = os.ReadInt();
		}
		
		/// <summary>
		/// Same four-int shape as the invite record, with ContinuousLoginNum in the first slot.
		/// </summary>
		public static void PtLoginValueInfo_Write(VirtualWorld.InStream ins, PtLoginValueInfo v)
		{
			ins.WriteInt( v.ContinuousLoginNum);
			ins.WriteInt( v.GoodsID);
			ins.WriteInt( v.GoodsNum);
			ins.WriteInt( v.Value);
		}
		
		/// <summary>
		/// Fills the login reward record in writer order; on return the stream has advanced past
		/// all four ints.
		/// </summary>
		public static void PtLoginValueInfo_Read(VirtualWorld.OutStream os, out PtLoginValueInfo v)
		{
			v = new PtLoginValueInfo();
			
			v.ContinuousLoginNum = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.GoodsNum = os.ReadInt();
			v.Value = os.ReadInt();
		}
		
		/// <summary>
		/// Writes a list as a count followed by each entry, encoded by that entry's record codec.
		/// Every list codec below uses this same layout.
		/// </summary>
		public static void PtAdScoreList_Write(VirtualWorld.InStream ins, PtAdScoreList v)
		{
			// The count is written as a 16-bit unsigned value, so a list must hold at most 65535
			// entries to round-trip. A null list throws when Count is read; an empty list writes
			// only the count 0.
			ins.WriteUShort((ushort)v.Count);
			// Items are written in enumeration order, and because the reader appends each one with
			// Add, the rebuilt list keeps that order.
			foreach(PtAdScoreInfo _item in v)
			{
				METHODS.PtAdScoreInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads the 16-bit count first, then exactly that many entries, each through
		/// PtAdScoreInfo_Read.
		/// </summary>
		public static void PtAdScoreList_Read(VirtualWorld.OutStream os, out PtAdScoreList v)
		{
			// The list is created even when the count is 0, so callers get an empty list and never
			// null.
			v = new PtAdScoreList();
			// This count is the only thing telling the loop where the list ends; any entry decoded
			// with the wrong width would make all the entries after it wrong.
			ushort _cnt = os.ReadUShort();
			// The counter and the bound are both ushort, and the loop stops once _i reaches _cnt,
			// so the counter never wraps. Example: a count of 3 reads entries at _i = 0, 1 and 2,
			// then exits.
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				// Each entry is decoded into a fresh local by its record codec before it is
				// appended.
				PtAdScoreInfo _it;
				
				METHODS.PtAdScoreInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Same count-then-entries layout as PtAdScoreList_Write, with each mall goods entry
		/// encoded by PtCntGoodsMallInfo_Write.
		/// </summary>
		public static void PtCntGoodsMallList_Write(VirtualWorld.InStream ins, PtCntGoodsMallList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtCntGoodsMallInfo _item in v)
			{
				METHODS.PtCntGoodsMallInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Rebuilds the mall goods list; a zero count gives an empty list and reads no further
		/// bytes.
		/// </summary>
		public static void PtCntGoodsMallList_Read(VirtualWorld.OutStream os, out PtCntGoodsMallList v)
		{
			v = new PtCntGoodsMallList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtCntGoodsMallInfo _it;
				
				METHODS.PtCntGoodsMallInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes the dog mall list as a 16-bit count followed by each PtCntDogMallInfo in
		/// enumeration order.
		/// </summary>
		public static void PtCntDogMallList_Write(VirtualWorld.InStream ins, PtCntDogMallList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtCntDogMallInfo _item in v)
			{
				METHODS.PtCntDogMallInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads the count, then appends that many dog mall entries in stream order.
		/// </summary>
		public static void PtCntDogMallList_Read(VirtualWorld.OutStream os, out PtCntDogMallList v)
		{
			v = new PtCntDogMallList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtCntDogMallInfo _it;
				
				METHODS.PtCntDogMallInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Pattern mall list codec; the count must fit in 16 bits, as with the other lists.
		/// </summary>
		public static void PtCntPatternMallList_Write(VirtualWorld.InStream ins, PtCntPatternMallList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtCntPatternMallInfo _item in v)
			{
				METHODS.PtCntPatternMallInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads pattern mall entries until the 16-bit count is used up.
		/// </summary>
		public static void PtCntPatternMallList_Read(VirtualWorld.OutStream os, out PtCntPatternMallList v)
		{
			v = new PtCntPatternMallList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtCntPatternMallInfo _it;
				
				METHODS.PtCntPatternMallInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes guild members as a count followed by each member record, in list order.
		/// </summary>
		public static void PtGuildMemberList_Write(VirtualWorld.InStream ins, PtGuildMemberList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtGuildMemberInfo _item in v)
			{
				METHODS.PtGuildMemberInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Rebuilds the member list; the member order on the wire becomes the order in the list.
		/// </summary>
		public static void PtGuildMemberList_Read(VirtualWorld.OutStream os, out PtGuildMemberList v)
		{
			v = new PtGuildMemberList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtGuildMemberInfo _it;
				
				METHODS.PtGuildMemberInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes the guild list with the shared count-then-entries layout; each guild is encoded
		/// by PtGuildInfo_Write.
		/// </summary>
		public static void PtGuildList_Write(VirtualWorld.InStream ins, PtGuildList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtGuildInfo _item in v)
			{
				METHODS.PtGuildInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads the guild count, then decodes and appends each guild in turn.
		/// </summary>
		public static void PtGuildList_Read(VirtualWorld.OutStream os, out PtGuildList v)
		{
			v = new PtGuildList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtGuildInfo _it;
				
				METHODS.PtGuildInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes pending join applications as a count followed by each application record.
		/// </summary>
		public static void PtGuildJoinApplyList_Write(VirtualWorld.InStream ins, PtGuildJoinApplyList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtGuildJoinApplyInfo _item in v)
			{
				METHODS.PtGuildJoinApplyInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads the application list; an empty list on the wire produces an empty, non-null list.
		/// </summary>
		public static void PtGuildJoinApplyList_Read(VirtualWorld.OutStream os, out PtGuildJoinApplyList v)
		{
			v = new PtGuildJoinApplyList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtGuildJoinApplyInfo _it;
				
				METHODS.PtGuildJoinApplyInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes the guild members recorded for an occupation entry, using the same 16-bit count
		/// prefix.
		/// </summary>
		public static void PtSpointOccupyGuildMemberList_Write(VirtualWorld.InStream ins, PtSpointOccupyGuildMemberList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtSpointOccupyGuildMemberInfo _item in v)
			{
				METHODS.PtSpointOccupyGuildMemberInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads the count, then that many occupation member entries.
		/// </summary>
		public static void PtSpointOccupyGuildMemberList_Read(VirtualWorld.OutStream os, out PtSpointOccupyGuildMemberList v)
		{
			v = new PtSpointOccupyGuildMemberList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtSpointOccupyGuildMemberInfo _it;
				
				METHODS.PtSpointOccupyGuildMemberInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes the occupying guilds list; each entry is encoded by
		/// PtSpointOccupyGuildInfo_Write.
		/// </summary>
		public static void PtSpointOccupyGuildList_Write(VirtualWorld.InStream ins, PtSpointOccupyGuildList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtSpointOccupyGuildInfo _item in v)
			{
				METHODS.PtSpointOccupyGuildInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Rebuilds the occupying guilds list in stream order.
		/// </summary>
		public static void PtSpointOccupyGuildList_Read(VirtualWorld.OutStream os, out PtSpointOccupyGuildList v)
		{
			v = new PtSpointOccupyGuildList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtSpointOccupyGuildInfo _it;
				
				METHODS.PtSpointOccupyGuildInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes the occupation list as a count followed by each PtSpointOccupyInfo.
		/// </summary>
		public static void PtSpointOccupyList_Write(VirtualWorld.InStream ins, PtSpointOccupyList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtSpointOccupyInfo _item in v)
			{
				METHODS.PtSpointOccupyInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads occupation entries until the count runs out.
		/// </summary>
		public static void PtSpointOccupyList_Read(VirtualWorld.OutStream os, out PtSpointOccupyList v)
		{
			v = new PtSpointOccupyList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtSpointOccupyInfo _it;
				
				METHODS.PtSpointOccupyInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes the contest list with the shared count-then-entries layout.
		/// </summary>
		public static void PtSpointVieList_Write(VirtualWorld.InStream ins, PtSpointVieList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtSpointVieInfo _item in v)
			{
				METHODS.PtSpointVieInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads the count, then decodes and appends each contest entry.
		/// </summary>
		public static void PtSpointVieList_Read(VirtualWorld.OutStream os, out PtSpointVieList v)
		{
			v = new PtSpointVieList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtSpointVieInfo _it;
				
				METHODS.PtSpointVieInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes contribution entries, prefixed by their 16-bit count.
		/// </summary>
		public static void PtSpointContributeList_Write(VirtualWorld.InStream ins, PtSpointContributeList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtSpointContributeInfo _item in v)
			{
				METHODS.PtSpointContributeInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Rebuilds the contribution list; entries keep their wire order.
		/// </summary>
		public static void PtSpointContributeList_Read(VirtualWorld.OutStream os, out PtSpointContributeList v)
		{
			v = new PtSpointContributeList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtSpointContributeInfo _it;
				
				METHODS.PtSpointContributeInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes a dog's equipment list: a count, then each equipment entry through
		/// PtCntUserDogEquipInfo_Write.
		/// </summary>
		public static void PtCntUserDogEquipList_Write(VirtualWorld.InStream ins, PtCntUserDogEquipList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtCntUserDogEquipInfo _item in v)
			{
				METHODS.PtCntUserDogEquipInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads the equipment count, then that many entries.
		/// </summary>
		public static void PtCntUserDogEquipList_Read(VirtualWorld.OutStream os, out PtCntUserDogEquipList v)
		{
			v = new PtCntUserDogEquipList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtCntUserDogEquipInfo _it;
				
				METHODS.PtCntUserDogEquipInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes a dog's pattern list with the same count prefix and per-entry codec.
		/// </summary>
		public static void PtCntUserDogPatternList_Write(VirtualWorld.InStream ins, PtCntUserDogPatternList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtCntUserDogPatternInfo _item in v)
			{
				METHODS.PtCntUserDogPatternInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads the pattern entries one by one into a new list.
		/// </summary>
		public static void PtCntUserDogPatternList_Read(VirtualWorld.OutStream os, out PtCntUserDogPatternList v)
		{
			v = new PtCntUserDogPatternList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtCntUserDogPatternInfo _it;
				
				METHODS.PtCntUserDogPatternInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes a dog's motion list as a count followed by each motion entry.
		/// </summary>
		public static void PtCntUserDogMotionList_Write(VirtualWorld.InStream ins, PtCntUserDogMotionList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtCntUserDogMotionInfo _item in v)
			{
				METHODS.PtCntUserDogMotionInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads the motion count, then decodes and appends each motion entry.
		/// </summary>
		public static void PtCntUserDogMotionList_Read(VirtualWorld.OutStream os, out PtCntUserDogMotionList v)
		{
			v = new PtCntUserDogMotionList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtCntUserDogMotionInfo _it;
				
				METHODS.PtCntUserDogMotionInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
		
		/// <summary>
		/// Writes a list of dogs; each dog record may itself contain nested lists, but the outer
		/// count covers only the dogs.
		/// </summary>
		public static void PtCntUserDogList_Write(VirtualWorld.InStream ins, PtCntUserDogList v)
		{
			ins.WriteUShort((ushort)v.Count);
			foreach(PtCntUserDogInfo _item in v)
			{
				METHODS.PtCntUserDogInfo_Write(ins, _item);
			}
		}
		
		/// <summary>
		/// Reads the dog count, then decodes each dog record in full, including any nested data,
		/// before moving on to the next one.
		/// </summary>
		public static void PtCntUserDogList_Read(VirtualWorld.OutStream os, out PtCntUserDogList v)
		{
			v = new PtCntUserDogList();
			ushort _cnt = os.ReadUShort();
			for(ushort _i = 0; _i < _cnt; _i++)
			{
				PtCntUserDogInfo _it;
				
				METHODS.PtCntUserDogInfo_Read(os, out _it);
				v.Add(_it);
			}
		}
	}
}
