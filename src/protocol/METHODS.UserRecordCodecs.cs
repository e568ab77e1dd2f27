/*
 * Converts user-related records, lists and enums to and from the VirtualWorld stream format: each
 * _Write method pushes values into an InStream, and the matching _Read method pulls them from an
 * OutStream in the same order. Lists carry a ushort element count followed by the elements, each
 * handed to its element codec. Enums travel as fixed int codes. Composite records such as dog,
 * room, task and role info write their scalar fields first and then call list codecs for their
 * nested collections. Apart from list counts, no names, tags or lengths are written, so each
 * reader depends entirely on its writer's field order and value widths.
 */
using System;
using VirtualWorld;


namespace protocol
{
	public partial class METHODS
	{
		/// <summary>
		/// Reads a ushort count, then decodes that many PtInviteValueInfo records through
		/// PtInviteValueInfo_Read and appends them in stream order. A count of 0 still yields a new
		/// empty list rather than null, so callers can iterate the result without a null check.
		/// </summary>
		public static void PtInviteValueList_Read (VirtualWorld.OutStream os, out PtInviteValueList v)
		{
			// The list is created before reading, so the out parameter is assigned even when the
			// loop body never runs.
			v = new PtInviteValueList();
			ushort len = os.ReadUShort();
			// The counter is a ushort compared with a ushort bound, so it stops before len and ++i
			// can never wrap past 65535.
			for (ushort i = 0; i < len; ++i){
				PtInviteValueInfo el;
				METHODS.PtInviteValueInfo_Read(os, out el);
				v.Add(el);
			}
		}

		/// <summary>
		/// Writes the element count as a ushort, then each PtLoginValueInfo in the list's
		/// enumeration order. For example, a two-element list produces the count 2 followed by two
		/// complete PtLoginValueInfo records, which PtLoginValueList_Read consumes in that order.
		/// </summary>
		public static void PtLoginValueList_Write (VirtualWorld.InStream ins, PtLoginValueList v)
		{
			// The count is narrowed to UInt16, so PtLoginValueList_Read can only recover lists
			// with 0 to 65535 elements.
			ins.WriteUShort((UInt16)v.Count);
			foreach(PtLoginValueInfo el in v){
				METHODS.PtLoginValueInfo_Write(ins, el);
			}
		}
		/// <summary>
		/// Mirror of PtLoginValueList_Write: it reads the ushort count and then exactly that many
		/// records, leaving the stream positioned just after the last element for whatever field
		/// follows.
		/// </summary>
		public static void PtLoginValueList_Read (VirtualWorld.OutStream os, out PtLoginValueList v)
		{
			v = new PtLoginValueList();
			ushort len = os.ReadUShort();
			for (ushort i = 0; i < len; ++i){
				PtLoginValueInfo el;
				METHODS.PtLoginValueInfo_Read(os, out el);
				v.Add(el);
			}
		}
		/// <summary>
		/// Maps each update-type member to a fixed int code from 0 to 5. These codes, not the
		/// enum's underlying values, are what travel on the stream, so they must stay in step case
		/// by case with EnumUserInfoUpdType_Read.
		/// </summary>
		public static void EnumUserInfoUpdType_Write (VirtualWorld.InStream ins, EnumUserInfoUpdType v){
			switch (v){
			case EnumUserInfoUpdType.EUIUT_All:
				ins.WriteInt(0);
				break;
			case EnumUserInfoUpdType.EUIUT_LoginInfo:
				ins.WriteInt(1);
				break;
			case EnumUserInfoUpdType.EUIUT_AccountInfo:
				ins.WriteInt(2);
				break;
			case EnumUserInfoUpdType.EUIUT_OnlineInfo:
				ins.WriteInt(3);
				break;
			case EnumUserInfoUpdType.EUIUT_State:
				ins.WriteInt(4);
				break;
			case EnumUserInfoUpdType.EUIUT_GagState:
				ins.WriteInt(5);
				break;
			}
		}
		/// <summary>
		/// Reads one int and maps it back through the same table that EnumUserInfoUpdType_Write
		/// uses; for example, 3 becomes EUIUT_OnlineInfo.
		/// </summary>
		public static void EnumUserInfoUpdType_Read (VirtualWorld.OutStream os, out EnumUserInfoUpdType v)
		{
			// The switch reads the int exactly once, so each call consumes one code from the
			// stream whichever case matches.
			switch (os.ReadInt()){
			case 0:
				v = EnumUserInfoUpdType.EUIUT_All;
				break;
			case 1:
				v = EnumUserInfoUpdType.EUIUT_LoginInfo;
				break;
			case 2:
				v = EnumUserInfoUpdType.EUIUT_AccountInfo;
				break;
			case 3:
				v = EnumUserInfoUpdType.EUIUT_OnlineInfo;
				break;
			case 4:
				v = EnumUserInfoUpdType.EUIUT_State;
				break;
			case 5:
				v = EnumUserInfoUpdType.EUIUT_GagState;
				break;
			// Any code outside 0 to 5 ends decoding with a plain System.Exception, and the out
			// parameter is never assigned.
			default:			
					throw new System.Exception("unknown enumeration member!");
			}
		}
		/// <summary>
		/// Encodes the role update type as an int code from 0 (EURUT_All) to 10 (EURUT_ActState).
		/// For example, EURUT_Money is written as 3, and EnumUserRoleUpdType_Read turns 3 back into
		/// EURUT_Money.
		/// </summary>
		public static void EnumUserRoleUpdType_Write (VirtualWorld.InStream ins, EnumUserRoleUpdType v){
			switch (v){
			case EnumUserRoleUpdType.EURUT_All:
				ins.WriteInt(0);
				break;
			case EnumUserRoleUpdType.EURUT_AllIns:
				ins.WriteInt(1);
				break;
			case EnumUserRoleUpdType.EURUT_RoleBase:
				ins.WriteInt(2);
				break;
			case EnumUserRoleUpdType.EURUT_Money:
				ins.WriteInt(3);
				break;
			case EnumUserRoleUpdType.EURUT_LevelInfo:
				ins.WriteInt(4);
				break;
			case EnumUserRoleUpdType.EURUT_ActionInfo:
				ins.WriteInt(5);
				break;
			case EnumUserRoleUpdType.EURUT_HouseInfo:
				ins.WriteInt(6);
				break;
			case EnumUserRoleUpdType.EURUT_UnlockInfo:
				ins.WriteInt(7);
				break;
			case EnumUserRoleUpdType.EURUT_GuildInfo:
				ins.WriteInt(8);
				break;
			case EnumUserRoleUpdType.EURUT_StaticNum:
				ins.WriteInt(9);
				break;
			case EnumUserRoleUpdType.EURUT_ActState:
				ins.WriteInt(10);
				break;
			}
		}
		/// <summary>
		/// Decodes an int code written by EnumUserRoleUpdType_Write; codes 0 through 10 map
		/// one-to-one onto the members listed below.
		/// </summary>
		public static void EnumUserRoleUpdType_Read (VirtualWorld.OutStream os, out EnumUserRoleUpdType v)
		{
			switch (os.ReadInt()){
			case 0:
				v = EnumUserRoleUpdType.EURUT_All;
				break;
			case 1:
				v = EnumUserRoleUpdType.EURUT_AllIns;
				break;
			case 2:
				v = EnumUserRoleUpdType.EURUT_RoleBase;
				break;
			case 3:
				v = EnumUserRoleUpdType.EURUT_Money;
				break;
			case 4:
				v = EnumUserRoleUpdType.EURUT_LevelInfo;
				break;
			case 5:
				v = EnumUserRoleUpdType.EURUT_ActionInfo;
				break;
			case 6:
				v = EnumUserRoleUpdType.EURUT_HouseInfo;
				break;
			case 7:
				v = EnumUserRoleUpdType.EURUT_UnlockInfo;
				break;
			case 8:
				v = EnumUserRoleUpdType.EURUT_GuildInfo;
				break;
			case 9:
				v = EnumUserRoleUpdType.EURUT_StaticNum;
				break;
			case 10:
				v = EnumUserRoleUpdType.EURUT_ActState;
				break;
			// A code of 11, a negative code or any other unlisted value throws here, so a caller
			// that keeps reading the stream has to catch the exception.
			default:			
					throw new System.Exception("unknown enumeration member!");
			}
		}
		/// <summary>
		/// Encodes the dog update type as an int code from 0 (EUDUT_All) to 8 (EUDUT_MarryInfo).
		/// Adding a member requires a new case here and a matching case in EnumUserDogUpdType_Read.
		/// </summary>
		public static void EnumUserDogUpdType_Write (VirtualWorld.InStream ins, EnumUserDogUpdType v){
			switch (v){
			case EnumUserDogUpdType.EUDUT_All:
				ins.WriteInt(0);
				break;
			case EnumUserDogUpdType.EUDUT_DogBase:
				ins.WriteInt(1);
				break;
			case EnumUserDogUpdType.EUDUT_StateInfo:
				ins.WriteInt(2);
				break;
			case EnumUserDogUpdType.EUDUT_LevelInfo:
				ins.WriteInt(3);
				break;
			case EnumUserDogUpdType.EUDUT_GlobalProp:
				ins.WriteInt(4);
				break;
			case EnumUserDogUpdType.EUDUT_CareProp:
				ins.WriteInt(5);
				break;
			case EnumUserDogUpdType.EUDUT_GameProp:
				ins.WriteInt(6);
				break;
			case EnumUserDogUpdType.EUDUT_MatchInteraction:
				ins.WriteInt(7);
				break;
			case EnumUserDogUpdType.EUDUT_MarryInfo:
				ins.WriteInt(8);
				break;
			}
		}
		/// <summary>
		/// Decodes the int written by EnumUserDogUpdType_Write; for example, reading 7 yields
		/// EUDUT_MatchInteraction.
		/// </summary>
		public static void EnumUserDogUpdType_Read (VirtualWorld.OutStream os, out EnumUserDogUpdType v)
		{
			switch (os.ReadInt()){
			case 0:
				v = EnumUserDogUpdType.EUDUT_All;
				break;
			case 1:
				v = EnumUserDogUpdType.EUDUT_DogBase;
				break;
			case 2:
				v = EnumUserDogUpdType.EUDUT_StateInfo;
				break;
			case 3:
				v = EnumUserDogUpdType.EUDUT_LevelInfo;
				break;
			case 4:
				v = EnumUserDogUpdType.EUDUT_GlobalProp;
				break;
			case 5:
				v = EnumUserDogUpdType.EUDUT_CareProp;
				break;
			case 6:
				v = EnumUserDogUpdType.EUDUT_GameProp;
				break;
			case 7:
				v = EnumUserDogUpdType.EUDUT_MatchInteraction;
				break;
			case 8:
				v = EnumUserDogUpdType.EUDUT_MarryInfo;
				break;
			// Codes outside 0 to 8 throw, and decoding of the enclosing message stops at this
			// point.
			default:			
					throw new System.Exception("unknown enumeration member!");
			}
		}
		/// <summary>
		/// Writes three ints followed by two strings. Every PtUserDogEquipInfo_Read call expects
		/// exactly this order, so inserting or reordering a field here needs the same change there.
		/// </summary>
		public static void PtUserDogEquipInfo_Write (VirtualWorld.InStream ins, PtUserDogEquipInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.UserDogID);
			ins.WriteInt(v.EquipID);
			ins.WriteString(v.UniqueID);
			ins.WriteString(v.ExpireTime);
		}
		/// <summary>
		/// Allocates a new record and fills it in the order PtUserDogEquipInfo_Write uses: UserID,
		/// UserDogID and EquipID as ints, then UniqueID and ExpireTime as strings.
		/// </summary>
		public static void PtUserDogEquipInfo_Read (VirtualWorld.OutStream os, out PtUserDogEquipInfo v)
		{
			v = new PtUserDogEquipInfo();
			v.UserID = os.ReadInt();
			v.UserDogID = os.ReadInt();
			v.EquipID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.ExpireTime = os.ReadString();
		}
		/// <summary>
		/// Field order is UserID, UserDogID, PatternID, PatternPos, BornPattern, ExpireTime and
		/// DrawTime, with BornPattern written through WriteByte between the strings.
		/// </summary>
		public static void PtUserDogPatternInfo_Write (VirtualWorld.InStream ins, PtUserDogPatternInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.UserDogID);
			ins.WriteInt(v.PatternID);
			ins.WriteString(v.PatternPos);
			// BornPattern goes through WriteByte and comes back through ReadByte in the reader, so
			// its value has to fit the type those calls accept.
			ins.WriteByte(v.BornPattern);
			ins.WriteString(v.ExpireTime);
			ins.WriteString(v.DrawTime);
		}
		/// <summary>
		/// Reads the fields in the exact sequence PtUserDogPatternInfo_Write produced; reading
		/// BornPattern with any call other than ReadByte would shift every later field.
		/// </summary>
		public static void PtUserDogPatternInfo_Read (VirtualWorld.OutStream os, out PtUserDogPatternInfo v)
		{
			v = new PtUserDogPatternInfo();
			v.UserID = os.ReadInt();
			v.UserDogID = os.ReadInt();
			v.PatternID = os.ReadInt();
			v.PatternPos = os.ReadString();
			v.BornPattern = os.ReadByte();
			v.ExpireTime = os.ReadString();
			v.DrawTime = os.ReadString();
		}
		/// <summary>
		/// MotionID is written through WriteShort and Level through WriteByte, so the record mixes
		/// value widths. The reader has to use ReadShort and ReadByte at the same positions.
		/// </summary>
		public static void PtUserDogMotionInfo_Write (VirtualWorld.InStream ins, PtUserDogMotionInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.UserDogID);
			// The short width here is matched by ReadShort in PtUserDogMotionInfo_Read.
			ins.WriteShort(v.MotionID);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.SkillExp);
			ins.WriteString(v.UpgradeTime);
			ins.WriteByte(v.StrengthLevel);
			ins.WriteString(v.StrengthTime);
		}
		/// <summary>
		/// Mirror of PtUserDogMotionInfo_Write, covering the upgrade fields first and the strength
		/// fields after them.
		/// </summary>
		public static void PtUserDogMotionInfo_Read (VirtualWorld.OutStream os, out PtUserDogMotionInfo v)
		{
			v = new PtUserDogMotionInfo();
			v.UserID = os.ReadInt();
			v.UserDogID = os.ReadInt();
			v.MotionID = os.ReadShort();
			v.Level = os.ReadByte();
			v.SkillExp = os.ReadInt();
			v.UpgradeTime = os.ReadString();
			v.StrengthLevel = os.ReadByte();
			v.StrengthTime = os.ReadString();
		}
		/// <summary>
		/// Writes the full dog record as a flat run of ints, shorts, bytes and strings, then
		/// appends the equip, pattern and motion lists. The order here is the entire layout
		/// contract with PtUserDogInfo_Read; no field is optional, so every value is written each
		/// time.
		/// </summary>
		public static void PtUserDogInfo_Write (VirtualWorld.InStream ins, PtUserDogInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.UserDogID);
			ins.WriteInt(v.DogItemID);
			ins.WriteInt(v.Generations);
			// Flag-like and small counter fields in this record (NoFullBlood, Gender, State, Level
			// and others) go through WriteByte, while counters such as Exp, Maturity and Illness
			// use WriteInt.
			ins.WriteByte(v.NoFullBlood);
			ins.WriteString(v.GetTime);
			ins.WriteString(v.NickName);
			ins.WriteByte(v.Gender);
			ins.WriteByte(v.Traits1);
			ins.WriteByte(v.DogQuality);
			// BornMotion uses WriteShort, the same width as MotionID in PtUserDogMotionInfo_Write.
			ins.WriteShort(v.BornMotion);
			ins.WriteByte(v.State);
			ins.WriteString(v.StateChangeTime);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.Exp);
			ins.WriteInt(v.Maturity);
			ins.WriteByte(v.Health);
			ins.WriteString(v.LastHealthCalcTime);
			ins.WriteInt(v.Illness);
			ins.WriteString(v.GetIllnessTime);
			ins.WriteInt(v.Comfort);
			ins.WriteShort(v.BaseMaxBones);
			ins.WriteShort(v.Bones);
			ins.WriteString(v.LastBonesCalcTime);
			ins.WriteByte(v.Obedience);
			ins.WriteString(v.LastObedienceCalcTime);
			ins.WriteByte(v.RobFatigue);
			ins.WriteString(v.LastRobFatigueCalcTime);
			ins.WriteByte(v.Food);
			ins.WriteString(v.LastFoodCalcTime);
			ins.WriteByte(v.Water);
			ins.WriteString(v.LastWaterCalcTime);
			ins.WriteByte(v.Clean);
			ins.WriteString(v.LastCleanCalcTime);
			ins.WriteByte(v.Intimacy);
			ins.WriteString(v.LastIntimacyCalcTime);
			ins.WriteShort(v.Speed);
			ins.WriteShort(v.Stamina);
			ins.WriteShort(v.Agile);
			ins.WriteInt(v.Charm);
			ins.WriteByte(v.FightOrd);
			ins.WriteInt(v.PraisedTimes);
			ins.WriteInt(v.DogScore);
			ins.WriteInt(v.PremierWinNum);
			ins.WriteByte(v.MarryState);
			ins.WriteInt(v.MateUserID);
			ins.WriteInt(v.MateUserDogID);
			ins.WriteString(v.LastMarryTime);
			ins.WriteByte(v.MarryTimes);
			ins.WriteString(v.LastDivorceTime);
			ins.WriteString(v.LastCopulationTime);
			ins.WriteByte(v.TodayCopulationNum);
			ins.WriteString(v.LastFetationTime);
			ins.WriteByte(v.FetationTimes);
			ins.WriteByte(v.FetationHealth);
			ins.WriteString(v.LastFetationHealthCalcTime);
			ins.WriteString(v.LastParturitionTime);
			ins.WriteByte(v.ParturitionTimes);
			// The three nested lists come last, each with its own ushort count prefix, in the
			// order equip, pattern, motion. PtUserDogInfo_Read reads them in that same order.
			METHODS.PtUserDogEquipList_Write(ins, v.EquipList);
			METHODS.PtUserDogPatternList_Write(ins, v.PatternList);
			METHODS.PtUserDogMotionList_Write(ins, v.MotionList);
		}
		/// <summary>
		/// Rebuilds a dog record written by PtUserDogInfo_Write, reading scalar fields in that same
		/// sequence and then the three nested lists.
		/// </summary>
		public static void PtUserDogInfo_Read (VirtualWorld.OutStream os, out PtUserDogInfo v)
		{
			// The record is created first because the list reads below pass its members as out
			// arguments, which C# only allows for fields, not properties.
			v = new PtUserDogInfo();
			v.UserID = os.ReadInt();
			v.UserDogID = os.ReadInt();
			v.DogItemID = os.ReadInt();
			v.Generations = os.ReadInt();
			v.NoFullBlood = os.ReadByte();
			v.GetTime = os.ReadString();
			v.NickName = os.ReadString();
			v.Gender = os.ReadByte();
			v.Traits1 = os.ReadByte();
			v.DogQuality = os.ReadByte();
			v.BornMotion = os.ReadShort();
			v.State = os.ReadByte();
			v.StateChangeTime = os.ReadString();
			v.Level = os.ReadByte();
			v.Exp = os.ReadInt();
			v.Maturity = os.ReadInt();
			v.Health = os.ReadByte();
			v.LastHealthCalcTime = os.ReadString();
			v.Illness = os.ReadInt();
			v.GetIllnessTime = os.ReadString();
			v.Comfort = os.ReadInt();
			v.BaseMaxBones = os.ReadShort();
			v.Bones = os.ReadShort();
			v.LastBonesCalcTime = os.ReadString();
			v.Obedience = os.ReadByte();
			v.LastObedienceCalcTime = os.ReadString();
			v.RobFatigue = os.ReadByte();
			v.LastRobFatigueCalcTime = os.ReadString();
			v.Food = os.ReadByte();
			v.LastFoodCalcTime = os.ReadString();
			v.Water = os.ReadByte();
			v.LastWaterCalcTime = os.ReadString();
			v.Clean = os.ReadByte();
			v.LastCleanCalcTime = os.ReadString();
			v.Intimacy = os.ReadByte();
			v.LastIntimacyCalcTime = os.ReadString();
			v.Speed = os.ReadShort();
			v.Stamina = os.ReadShort();
			v.Agile = os.ReadShort();
			v.Charm = os.ReadInt();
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
			// Each list reader assigns a new list to the field through its out parameter,
			// replacing anything the constructor may have placed there.
			METHODS.PtUserDogEquipList_Read(os, out v.EquipList);
			METHODS.PtUserDogPatternList_Read(os, out v.PatternList);
			METHODS.PtUserDogMotionList_Read(os, out v.MotionList);
		}
		/// <summary>
		/// Goods entries carry UserID and GoodsID as ints, UniqueID as a string, Num as an int and
		/// ExpireTime as a string.
		/// </summary>
		public static void PtUserGoodsInfo_Write (VirtualWorld.InStream ins, PtUserGoodsInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.GoodsID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
			ins.WriteString(v.ExpireTime);
		}
		/// <summary>
		/// Reads the goods fields back in the order PtUserGoodsInfo_Write wrote them.
		/// </summary>
		public static void PtUserGoodsInfo_Read (VirtualWorld.OutStream os, out PtUserGoodsInfo v)
		{
			v = new PtUserGoodsInfo();
			v.UserID = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.ExpireTime = os.ReadString();
		}
		/// <summary>
		/// A furniture placement record: RoomID uses WriteShort, while the position fields PosX,
		/// PosY and PosZ use WriteInt and PosForward uses WriteByte.
		/// </summary>
		public static void PtUserRoomSetInfo_Write (VirtualWorld.InStream ins, PtUserRoomSetInfo v)
		{
			ins.WriteInt(v.UserID);
			// RoomID travels as a short both here and in PtUserRoomInfo_Write, and both readers
			// use ReadShort for it.
			ins.WriteShort(v.RoomID);
			ins.WriteInt(v.FurnitureID);
			ins.WriteString(v.UniqueID);
			ins.WriteString(v.ExpireTime);
			// The position is written as three ints in X, Y, Z order, and the reader assigns them
			// in the same order.
			ins.WriteInt(v.PosX);
			ins.WriteInt(v.PosY);
			ins.WriteInt(v.PosZ);
			ins.WriteByte(v.PosForward);
			ins.WriteString(v.Data1);
			ins.WriteString(v.LastFurnitureDropTime);
		}
		/// <summary>
		/// Mirror of PtUserRoomSetInfo_Write; Data1 and LastFurnitureDropTime are read as the last
		/// two strings.
		/// </summary>
		public static void PtUserRoomSetInfo_Read (VirtualWorld.OutStream os, out PtUserRoomSetInfo v)
		{
			v = new PtUserRoomSetInfo();
			v.UserID = os.ReadInt();
			v.RoomID = os.ReadShort();
			v.FurnitureID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.ExpireTime = os.ReadString();
			v.PosX = os.ReadInt();
			v.PosY = os.ReadInt();
			v.PosZ = os.ReadInt();
			v.PosForward = os.ReadByte();
			v.Data1 = os.ReadString();
			v.LastFurnitureDropTime = os.ReadString();
		}
		/// <summary>
		/// Writes a room's own fields and then its furniture placements as a counted
		/// PtUserRoomSetList.
		/// </summary>
		public static void PtUserRoomInfo_Write (VirtualWorld.InStream ins, PtUserRoomInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteShort(v.RoomID);
			ins.WriteString(v.RoomName);
			ins.WriteShort(v.RoomTheme);
			ins.WriteInt(v.BaseComfort);
			ins.WriteInt(v.BaseWorth);
			// The placement list follows BaseWorth directly, so PtUserRoomInfo_Read has to finish
			// the scalars before reading the list count.
			METHODS.PtUserRoomSetList_Write(ins, v.RoomSet);
		}
		/// <summary>
		/// Reads the room scalars and then fills RoomSet through PtUserRoomSetList_Read as an out
		/// field.
		/// </summary>
		public static void PtUserRoomInfo_Read (VirtualWorld.OutStream os, out PtUserRoomInfo v)
		{
			v = new PtUserRoomInfo();
			v.UserID = os.ReadInt();
			v.RoomID = os.ReadShort();
			v.RoomName = os.ReadString();
			v.RoomTheme = os.ReadShort();
			v.BaseComfort = os.ReadInt();
			v.BaseWorth = os.ReadInt();
			METHODS.PtUserRoomSetList_Read(os, out v.RoomSet);
		}
		/// <summary>
		/// A buff record of three ints followed by an ExpireTime string.
		/// </summary>
		public static void PtUserAddBuffInfo_Write (VirtualWorld.InStream ins, PtUserAddBuffInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.AddBuffType);
			ins.WriteInt(v.TargetDogID);
			ins.WriteString(v.ExpireTime);
		}
		/// <summary>
		/// Reads the buff fields in the order PtUserAddBuffInfo_Write produced them.
		/// </summary>
		public static void PtUserAddBuffInfo_Read (VirtualWorld.OutStream os, out PtUserAddBuffInfo v)
		{
			v = new PtUserAddBuffInfo();
			v.UserID = os.ReadInt();
			v.AddBuffType = os.ReadInt();
			v.TargetDogID = os.ReadInt();
			v.ExpireTime = os.ReadString();
		}
		/// <summary>
		/// An operation record: three descriptive strings and two time strings, then six int
		/// counters.
		/// </summary>
		public static void PtUserOperActInfo_Write (VirtualWorld.InStream ins, PtUserOperActInfo v)
		{
			ins.WriteInt(v.UserID);
			// OperClass, OperAct and OperData are written as consecutive strings, so their
			// relative order matters even though they share a type.
			ins.WriteString(v.OperClass);
			ins.WriteString(v.OperAct);
			ins.WriteString(v.OperData);
			ins.WriteString(v.FirstTime);
			ins.WriteString(v.LastTime);
			// The six statistic counters run from LastStatNum through DayStatNum, WeekStatNum,
			// MonthStatNum and YearStatNum to TotalStatNum, and PtUserOperActInfo_Read assigns
			// them in that same order.
			ins.WriteInt(v.LastStatNum);
			ins.WriteInt(v.DayStatNum);
			ins.WriteInt(v.WeekStatNum);
			ins.WriteInt(v.MonthStatNum);
			ins.WriteInt(v.YearStatNum);
			ins.WriteInt(v.TotalStatNum);
		}
		/// <summary>
		/// Mirror of PtUserOperActInfo_Write; swapping any two of the int counters would still
		/// decode without error but put values in the wrong fields.
		/// </summary>
		public static void PtUserOperActInfo_Read (VirtualWorld.OutStream os, out PtUserOperActInfo v)
		{
			v = new PtUserOperActInfo();
			v.UserID = os.ReadInt();
			v.OperClass = os.ReadString();
			v.OperAct = os.ReadString();
			v.OperData = os.ReadString();
			v.FirstTime = os.ReadString();
			v.LastTime = os.ReadString();
			v.LastStatNum = os.ReadInt();
			v.DayStatNum = os.ReadInt();
			v.WeekStatNum = os.ReadInt();
			v.MonthStatNum = os.ReadInt();
			v.YearStatNum = os.ReadInt();
			v.TotalStatNum = os.ReadInt();
		}
		/// <summary>
		/// A task condition carries CondID as a byte between TaskID and DataWhenCreate.
		/// </summary>
		public static void PtUserTaskCondInfo_Write (VirtualWorld.InStream ins, PtUserTaskCondInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.TaskID);
			ins.WriteByte(v.CondID);
			ins.WriteString(v.DataWhenCreate);
		}
		public static void PtUserTaskCondInfo_Read (VirtualWorld.OutStream os, out PtUserTaskCondInfo v)
		{
			v = new PtUserTaskCondInfo();
			v.UserID = os.ReadInt();
			v.TaskID = os.ReadInt();
			v.CondID = os.ReadByte();
			v.DataWhenCreate = os.ReadString();
		}
		/// <summary>
		/// Writes the task's scalar fields and then its condition list, each condition encoded by
		/// the task-condition codec.
		/// </summary>
		public static void PtUserTaskInfo_Write (VirtualWorld.InStream ins, PtUserTaskInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.TaskID);
			ins.WriteByte(v.State);
			ins.WriteString(v.AcceptTime);
			ins.WriteString(v.FinishTime);
			ins.WriteInt(v.FinishNum);
			// The condition list is the final part of the task record and is prefixed with its own
			// count.
			METHODS.PtUserTaskCondList_Write(ins, v.CondList);
		}
		/// <summary>
		/// Reads the task scalars and then fills CondList through PtUserTaskCondList_Read.
		/// </summary>
		public static void PtUserTaskInfo_Read (VirtualWorld.OutStream os, out PtUserTaskInfo v)
		{
			v = new PtUserTaskInfo();
			v.UserID = os.ReadInt();
			v.TaskID = os.ReadInt();
			v.State = os.ReadByte();
			v.AcceptTime = os.ReadString();
			v.FinishTime = os.ReadString();
			v.FinishNum = os.ReadInt();
			METHODS.PtUserTaskCondList_Read(os, out v.CondList);
		}
		/// <summary>
		/// Gather counts and home-take counts are ints, each followed by the string holding its
		/// last-action time.
		/// </summary>
		public static void PtUserGatherInfo_Write (VirtualWorld.InStream ins, PtUserGatherInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.GatherItemID);
			ins.WriteInt(v.GatherNum);
			ins.WriteString(v.LastGatherTime);
			ins.WriteInt(v.HomeTakeNum);
			ins.WriteString(v.LastHomeTakeTime);
		}
		public static void PtUserGatherInfo_Read (VirtualWorld.OutStream os, out PtUserGatherInfo v)
		{
			v = new PtUserGatherInfo();
			v.UserID = os.ReadInt();
			v.GatherItemID = os.ReadInt();
			v.GatherNum = os.ReadInt();
			v.LastGatherTime = os.ReadString();
			v.HomeTakeNum = os.ReadInt();
			v.LastHomeTakeTime = os.ReadString();
		}
		/// <summary>
		/// GameID uses WriteShort and GameMode uses WriteByte; the reader matches these with
		/// ReadShort and ReadByte.
		/// </summary>
		public static void PtUserGameScoreInfo_Write (VirtualWorld.InStream ins, PtUserGameScoreInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.UserDogID);
			ins.WriteShort(v.GameID);
			ins.WriteByte(v.GameMode);
			ins.WriteInt(v.Score);
			ins.WriteString(v.RecTime);
			ins.WriteInt(v.UpdateTimes);
		}
		public static void PtUserGameScoreInfo_Read (VirtualWorld.OutStream os, out PtUserGameScoreInfo v)
		{
			v = new PtUserGameScoreInfo();
			v.UserID = os.ReadInt();
			v.UserDogID = os.ReadInt();
			v.GameID = os.ReadShort();
			v.GameMode = os.ReadByte();
			v.Score = os.ReadInt();
			v.RecTime = os.ReadString();
			v.UpdateTimes = os.ReadInt();
		}
		/// <summary>
		/// A street-fight record with FightID as a short, LastTime as a string and then six int
		/// score and count fields.
		/// </summary>
		public static void PtUserStreetFightInfo_Write (VirtualWorld.InStream ins, PtUserStreetFightInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteShort(v.FightID);
			ins.WriteString(v.LastTime);
			ins.WriteInt(v.LastScore);
			ins.WriteInt(v.DayScore);
			ins.WriteInt(v.WeekScore);
			ins.WriteInt(v.MonthScore);
			ins.WriteInt(v.TotalScore);
			ins.WriteInt(v.TotalNum);
		}
		/// <summary>
		/// Reads the street-fight fields in the order PtUserStreetFightInfo_Write wrote them.
		/// </summary>
		public static void PtUserStreetFightInfo_Read (VirtualWorld.OutStream os, out PtUserStreetFightInfo v)
		{
			v = new PtUserStreetFightInfo();
			v.UserID = os.ReadInt();
			v.FightID = os.ReadShort();
			v.LastTime = os.ReadString();
			v.LastScore = os.ReadInt();
			v.DayScore = os.ReadInt();
			v.WeekScore = os.ReadInt();
			v.MonthScore = os.ReadInt();
			v.TotalScore = os.ReadInt();
			v.TotalNum = os.ReadInt();
		}
		/// <summary>
		/// Writes the complete role record: profile strings, currencies, house data, fatigue,
		/// guild, social and account fields, then the action state enum and three more scalars, and
		/// finally nine nested lists. Any reader of this record has to follow the same order and
		/// widths.
		/// </summary>
		public static void PtUserRoleInfo_Write (VirtualWorld.InStream ins, PtUserRoleInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.HouseNo);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteString(v.Blood);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteString(v.Signature);
			ins.WriteByte(v.HasDogReal);
			ins.WriteString(v.HasDogBreedReal);
			ins.WriteString(v.CreateTime);
			ins.WriteString(v.UsedInviteCode);
			ins.WriteString(v.MemberExpireTime);
			// AgeControl is a byte between MemberExpireTime and the int currency fields Gold, Gem,
			// DogSoul and GoldBag.
			ins.WriteByte(v.AgeControl);
			ins.WriteInt(v.Gold);
			ins.WriteInt(v.Gem);
			ins.WriteInt(v.DogSoul);
			ins.WriteInt(v.GoldBag);
			ins.WriteString(v.TakeGoldBagTime);
			ins.WriteByte(v.GoldBagLvl);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.Exp);
			ins.WriteString(v.ProtectEndTime);
			ins.WriteInt(v.HouseWorth);
			ins.WriteInt(v.VisitedToday);
			ins.WriteString(v.LastVisitedTime);
			ins.WriteInt(v.VisitedTotal);
			ins.WriteInt(v.HousePraisedTimes);
			ins.WriteInt(v.HouseScore);
			ins.WriteInt(v.PremierCup);
			ins.WriteInt(v.GuildScore);
			ins.WriteInt(v.HouseID);
			ins.WriteString(v.HouseUniqueID);
			ins.WriteString(v.HouseExpireTime);
			ins.WriteString(v.UnlockGoods);
			ins.WriteString(v.UnlockDogs);
			ins.WriteString(v.UnlockPatterns);
			ins.WriteByte(v.OpenedDogShowNum);
			ins.WriteString(v.OnceHasDogBreeds);
			// GainFatigue and StealFatigue are written as shorts, each followed by its
			// last-calculation time string.
			ins.WriteShort(v.GainFatigue);
			ins.WriteString(v.LastGainFatigueCalcTime);
			ins.WriteShort(v.StealFatigue);
			ins.WriteString(v.LastStealFatigueCalcTime);
			ins.WriteString(v.HasFreshCowryTimeSet);
			ins.WriteInt(v.DestroyDog4Agile);
			ins.WriteInt(v.DestroyDog4Stamina);
			ins.WriteInt(v.DestroyDog4Charm);
			ins.WriteInt(v.ActivityChargedCash);
			ins.WriteString(v.LastChargedTime);
			ins.WriteByte(v.TodayMarrayTimes);
			ins.WriteString(v.LastMarrayTime);
			ins.WriteString(v.BornSelfHoldSet);
			// Guild membership is written as an int ID, a string name, an int flag and a byte
			// post, in that order.
			ins.WriteInt(v.InGuildID);
			ins.WriteString(v.InGuildName);
			ins.WriteInt(v.InGuildFlag);
			ins.WriteByte(v.InGuildPost);
			ins.WriteInt(v.FriendNum);
			ins.WriteInt(v.MaxRelationShip);
			ins.WriteInt(v.AttentToNum);
			ins.WriteInt(v.FansNum);
			ins.WriteInt(v.ChargedCash);
			ins.WriteString(v.ChargeTimesSet);
			ins.WriteByte(v.DeviceType);
			ins.WriteByte(v.SameMacLogin);
			ins.WriteByte(v.IsBlocked);
			ins.WriteString(v.BlockEndTime);
			// ActState is written through EnumRoleActState_Write, which encodes it the same way
			// the enum writers above do.
			METHODS.EnumRoleActState_Write(ins, v.ActState);
			ins.WriteInt(v.CurrUserDogID);
			ins.WriteInt(v.VisitedUserID);
			ins.WriteByte(v.IsReturnVisit);
			// The nine lists follow in a fixed order (goods, dogs, rooms, buffs, operations,
			// tasks, gathers, game scores, street fights), each with its own ushort count. Each
			// dog entry in turn carries its own equip, pattern and motion lists.
			METHODS.PtUserGoodsList_Write(ins, v.GoodsBag);
			METHODS.PtUserDogList_Write(ins, v.DogList);
			METHODS.PtUserRoomList_Write(ins, v.RoomList);
			METHODS.PtUserAddBuffList_Write(ins, v.AddBuffList);
			METHODS.PtUserOperActList_Write(ins, v.OperActList);
			METHODS.PtUserTaskList_Write(ins, v.TaskList);
			METHODS.PtUserGatherList_Write(ins, v.GatherList);
			METHODS.PtUserGameScoreList_Write(ins, v.GameScoreList);
			METHODS.PtUserStreetFightList_Write(ins, v.StreetFightList);
		}
	}
}
