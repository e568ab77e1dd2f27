/*
 * Converts game protocol records between objects and a byte stream. Each _Write method pushes an
 * object's fields into a VirtualWorld.InStream, and the matching _Read method builds a new object
 * and pulls the same fields back from a VirtualWorld.OutStream in the same order. Record codecs
 * handle their fields one after another, and a few hand off to enum codecs or nested list codecs.
 * Decoding a PtUserRoleInfo therefore walks down into the list readers below and from there into
 * the per-element readers. Every list codec uses one layout: an unsigned 16-bit element count,
 * then the elements back to back.
 */
using System;
/// <summary>
/// 自动生成代码，请不要手工修改
/// </summary>
namespace protocol
{
public partial class METHODS
{
#region struct reader

/// <summary>
/// protocol.PtUserRoleInfo 获取
/// </summary>
public static void PtUserRoleInfo_Read(VirtualWorld.OutStream os, out PtUserRoleInfo v)
{
	// Fields are read strictly in wire order, and the stream carries no field tags or names.
	// Swapping two lines, or changing one call's type (ReadInt versus ReadByte), misaligns every
	// field decoded after it. The writer of this record must emit exactly this sequence.
	v = new PtUserRoleInfo();
		v.UserID = os.ReadInt();
		v.HouseNo = os.ReadInt();
		v.RoleName = os.ReadString();
		v.Gender = os.ReadByte();
		v.Birthday = os.ReadString();
		v.Blood = os.ReadString();
		v.Country = os.ReadString();
		v.City = os.ReadString();
		v.Icon = os.ReadString();
		v.Signature = os.ReadString();
		v.HasDogReal = os.ReadByte();
		v.HasDogBreedReal = os.ReadString();
		v.CreateTime = os.ReadString();
		v.UsedInviteCode = os.ReadString();
		v.MemberExpireTime = os.ReadString();
		v.AgeControl = os.ReadByte();
		v.Gold = os.ReadInt();
		v.Gem = os.ReadInt();
		v.DogSoul = os.ReadInt();
		v.GoldBag = os.ReadInt();
		v.TakeGoldBagTime = os.ReadString();
		v.GoldBagLvl = os.ReadByte();
		v.Level = os.ReadByte();
		v.Exp = os.ReadInt();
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
		v.OnceHasDogBreeds = os.ReadString();
		v.GainFatigue = os.ReadShort();
		v.LastGainFatigueCalcTime = os.ReadString();
		v.StealFatigue = os.ReadShort();
		v.LastStealFatigueCalcTime = os.ReadString();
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
		// The activity state is decoded through its enum reader instead of a primitive read, so
		// its width on the wire is whatever EnumRoleActState_Read consumes. A writer must use the
		// matching enum writer at this same position.
		EnumRoleActState_Read(os, out v.ActState);
		v.CurrUserDogID = os.ReadInt();
		v.VisitedUserID = os.ReadInt();
		v.IsReturnVisit = os.ReadByte();
		// From here the record ends with nine nested lists. Each is decoded by a list reader in
		// this class, which reads its own count prefix and then its elements. They must stay in
		// this order, GoodsBag through StreetFightList. An empty list still occupies its zero
		// count prefix.
		PtUserGoodsList_Read(os, out v.GoodsBag);
		PtUserDogList_Read(os, out v.DogList);
		PtUserRoomList_Read(os, out v.RoomList);
		PtUserAddBuffList_Read(os, out v.AddBuffList);
		PtUserOperActList_Read(os, out v.OperActList);
		PtUserTaskList_Read(os, out v.TaskList);
		PtUserGatherList_Read(os, out v.GatherList);
		PtUserGameScoreList_Read(os, out v.GameScoreList);
		PtUserStreetFightList_Read(os, out v.StreetFightList);
}

/// <summary>
/// protocol.PtUserInfo 序列化
/// </summary>
public static void PtUserInfo_Write(VirtualWorld.InStream ins, PtUserInfo v)
{
	// Writes the account record field by field. PtUserInfo_Read below reads the identical
	// sequence, so a field added here must be added at the same position there, and the reverse.
	ins.WriteInt(v.UserID);
	ins.WriteString(v.LoginName);
	ins.WriteString(v.Password);
	ins.WriteString(v.MacCode);
	ins.WriteString(v.LastLoginMacCode);
	ins.WriteByte(v.LastLoginMacCodeBlocked);
	ins.WriteString(v.PlatKey);
	ins.WriteByte(v.RegFrom);
	ins.WriteString(v.RegTime);
	ins.WriteByte(v.DeviceType);
	ins.WriteString(v.EMail);
	ins.WriteString(v.IdentityCard);
	ins.WriteInt(v.Cash);
	ins.WriteString(v.LastChargeTime);
	// OnlineSeconds is the only long in this record, and OnlineSecondsToday right after it is an
	// int. The reader uses ReadLong and ReadInt at these same positions. Changing either width on
	// one side only shifts LastOstRecTime and everything after it.
	ins.WriteLong(v.OnlineSeconds);
	ins.WriteInt(v.OnlineSecondsToday);
	ins.WriteString(v.LastOstRecTime);
	ins.WriteByte(v.State);
	ins.WriteString(v.StateSetTime);
	// StateHoldDays goes out as a short and GagHoldMinutes below as an int. The reader mirrors
	// both widths at the same positions.
	ins.WriteShort(v.StateHoldDays);
	ins.WriteByte(v.GagState);
	ins.WriteString(v.GagSetTime);
	ins.WriteInt(v.GagHoldMinutes);
	ins.WriteByte(v.IsGM);
	ins.WriteString(v.LoginTime);
	ins.WriteString(v.LogoutTime);
	ins.WriteString(v.LoginIP);
}

/// <summary>
/// protocol.PtUserInfo 获取
/// </summary>
public static void PtUserInfo_Read(VirtualWorld.OutStream os, out PtUserInfo v)
{
	// The out parameter is assigned before any field is read, as C# requires for out parameters.
	// The fields are then filled in the same order PtUserInfo_Write emits them, from UserID to
	// LoginIP.
	v = new PtUserInfo();
		v.UserID = os.ReadInt();
		v.LoginName = os.ReadString();
		v.Password = os.ReadString();
		v.MacCode = os.ReadString();
		v.LastLoginMacCode = os.ReadString();
		v.LastLoginMacCodeBlocked = os.ReadByte();
		v.PlatKey = os.ReadString();
		v.RegFrom = os.ReadByte();
		v.RegTime = os.ReadString();
		v.DeviceType = os.ReadByte();
		v.EMail = os.ReadString();
		v.IdentityCard = os.ReadString();
		v.Cash = os.ReadInt();
		v.LastChargeTime = os.ReadString();
		v.OnlineSeconds = os.ReadLong();
		v.OnlineSecondsToday = os.ReadInt();
		v.LastOstRecTime = os.ReadString();
		v.State = os.ReadByte();
		v.StateSetTime = os.ReadString();
		v.StateHoldDays = os.ReadShort();
		v.GagState = os.ReadByte();
		v.GagSetTime = os.ReadString();
		v.GagHoldMinutes = os.ReadInt();
		v.IsGM = os.ReadByte();
		v.LoginTime = os.ReadString();
		v.LogoutTime = os.ReadString();
		v.LoginIP = os.ReadString();
}

/// <summary>
/// protocol.PtUserVisitedLogInfo 序列化
/// </summary>
public static void PtUserVisitedLogInfo_Write(VirtualWorld.InStream ins, PtUserVisitedLogInfo v)
{
	// After the two user IDs and VisitTime comes a profile block: RoleName, HouseNo, Gender,
	// Birthday, Country, City, Icon, Level and DogItemIdSet. The attention and fans records use
	// the same block in the same order. The friend record inserts IsVip and MemberExpireTime after
	// RoleName.
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.VisitUserID);
	ins.WriteString(v.VisitTime);
	ins.WriteString(v.RoleName);
	ins.WriteInt(v.HouseNo);
	ins.WriteByte(v.Gender);
	ins.WriteString(v.Birthday);
	ins.WriteString(v.Country);
	ins.WriteString(v.City);
	ins.WriteString(v.Icon);
	ins.WriteByte(v.Level);
	ins.WriteString(v.DogItemIdSet);
}

/// <summary>
/// protocol.PtUserVisitedLogInfo 获取
/// </summary>
public static void PtUserVisitedLogInfo_Read(VirtualWorld.OutStream os, out PtUserVisitedLogInfo v)
{
	// Reads the twelve fields back in writer order: two ints, the visit time string, then the
	// profile block ending with DogItemIdSet.
	v = new PtUserVisitedLogInfo();
		v.UserID = os.ReadInt();
		v.VisitUserID = os.ReadInt();
		v.VisitTime = os.ReadString();
		v.RoleName = os.ReadString();
		v.HouseNo = os.ReadInt();
		v.Gender = os.ReadByte();
		v.Birthday = os.ReadString();
		v.Country = os.ReadString();
		v.City = os.ReadString();
		v.Icon = os.ReadString();
		v.Level = os.ReadByte();
		v.DogItemIdSet = os.ReadString();
}

/// <summary>
/// protocol.PtUserGameLogInfo 序列化
/// </summary>
public static void PtUserGameLogInfo_Write(VirtualWorld.InStream ins, PtUserGameLogInfo v)
{
	ins.WriteInt(v.UserID);
	// LogType here and LogContext further down go through their enum writers instead of primitive
	// writes. The reader calls the matching enum readers at the same two positions.
	EnumGameLogType_Write(ins, v.LogType);
	ins.WriteInt(v.RelatedUserID);
	ins.WriteString(v.RelatedRoleName);
	ins.WriteByte(v.RelatedGender);
	ins.WriteString(v.RelatedIcon);
	ins.WriteByte(v.RelatedLevel);
	ins.WriteString(v.LogTime);
	EnumGameLogContext_Write(ins, v.LogContext);
	ins.WriteString(v.LogParam);
	// CommentID is a short in this record, while PtUserBroadCommentInfo carries a CommentID as an
	// int. The two layouts are separate, and one's read calls cannot be reused for the other.
	ins.WriteShort(v.CommentID);
	ins.WriteString(v.CommentMsg);
	ins.WriteByte(v.FriendAudited);
}

/// <summary>
/// protocol.PtUserGameLogInfo 获取
/// </summary>
public static void PtUserGameLogInfo_Read(VirtualWorld.OutStream os, out PtUserGameLogInfo v)
{
	// Mirrors PtUserGameLogInfo_Write exactly. The two enum reads store straight into the fields
	// of v through out arguments.
	v = new PtUserGameLogInfo();
		v.UserID = os.ReadInt();
		EnumGameLogType_Read(os, out v.LogType);
		v.RelatedUserID = os.ReadInt();
		v.RelatedRoleName = os.ReadString();
		v.RelatedGender = os.ReadByte();
		v.RelatedIcon = os.ReadString();
		v.RelatedLevel = os.ReadByte();
		v.LogTime = os.ReadString();
		EnumGameLogContext_Read(os, out v.LogContext);
		v.LogParam = os.ReadString();
		v.CommentID = os.ReadShort();
		v.CommentMsg = os.ReadString();
		v.FriendAudited = os.ReadByte();
}

/// <summary>
/// protocol.PtUserFriendInfo 序列化
/// </summary>
public static void PtUserFriendInfo_Write(VirtualWorld.InStream ins, PtUserFriendInfo v)
{
	// The friend record holds two relationship ints: RelationShip near the top, and
	// RelationShipToMe as the very last field, after DogItemIdSet. The reader follows the same
	// placement.
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.FriendUserID);
	ins.WriteString(v.AddTime);
	ins.WriteString(v.AddSource);
	ins.WriteInt(v.RelationShip);
	ins.WriteByte(v.TodayInteractiveAddRelationShipTimes);
	ins.WriteString(v.LastInteractiveAddRelationShipTime);
	ins.WriteString(v.RoleName);
	ins.WriteByte(v.IsVip);
	ins.WriteString(v.MemberExpireTime);
	ins.WriteInt(v.HouseNo);
	ins.WriteByte(v.Gender);
	ins.WriteString(v.Birthday);
	ins.WriteString(v.Country);
	ins.WriteString(v.City);
	ins.WriteString(v.Icon);
	ins.WriteByte(v.Level);
	ins.WriteString(v.DogItemIdSet);
	ins.WriteInt(v.RelationShipToMe);
}

/// <summary>
/// protocol.PtUserFriendInfo 获取
/// </summary>
public static void PtUserFriendInfo_Read(VirtualWorld.OutStream os, out PtUserFriendInfo v)
{
	// Reads the friend record in writer order. Appending a new field after RelationShipToMe on
	// both sides leaves every earlier position unchanged.
	v = new PtUserFriendInfo();
		v.UserID = os.ReadInt();
		v.FriendUserID = os.ReadInt();
		v.AddTime = os.ReadString();
		v.AddSource = os.ReadString();
		v.RelationShip = os.ReadInt();
		v.TodayInteractiveAddRelationShipTimes = os.ReadByte();
		v.LastInteractiveAddRelationShipTime = os.ReadString();
		v.RoleName = os.ReadString();
		v.IsVip = os.ReadByte();
		v.MemberExpireTime = os.ReadString();
		v.HouseNo = os.ReadInt();
		v.Gender = os.ReadByte();
		v.Birthday = os.ReadString();
		v.Country = os.ReadString();
		v.City = os.ReadString();
		v.Icon = os.ReadString();
		v.Level = os.ReadByte();
		v.DogItemIdSet = os.ReadString();
		v.RelationShipToMe = os.ReadInt();
}

/// <summary>
/// protocol.PtUserAttentToInfo 序列化
/// </summary>
public static void PtUserAttentToInfo_Write(VirtualWorld.InStream ins, PtUserAttentToInfo v)
{
	// Attention records lead with UserID, AttentToUserID, AddTime and the Explain string, then
	// continue with the shared profile block.
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.AttentToUserID);
	ins.WriteString(v.AddTime);
	ins.WriteString(v.Explain);
	ins.WriteString(v.RoleName);
	ins.WriteInt(v.HouseNo);
	ins.WriteByte(v.Gender);
	ins.WriteString(v.Birthday);
	ins.WriteString(v.Country);
	ins.WriteString(v.City);
	ins.WriteString(v.Icon);
	ins.WriteByte(v.Level);
	ins.WriteString(v.DogItemIdSet);
}

/// <summary>
/// protocol.PtUserAttentToInfo 获取
/// </summary>
public static void PtUserAttentToInfo_Read(VirtualWorld.OutStream os, out PtUserAttentToInfo v)
{
	// Reads the attention record in writer order; Explain sits between AddTime and RoleName on
	// both sides.
	v = new PtUserAttentToInfo();
		v.UserID = os.ReadInt();
		v.AttentToUserID = os.ReadInt();
		v.AddTime = os.ReadString();
		v.Explain = os.ReadString();
		v.RoleName = os.ReadString();
		v.HouseNo = os.ReadInt();
		v.Gender = os.ReadByte();
		v.Birthday = os.ReadString();
		v.Country = os.ReadString();
		v.City = os.ReadString();
		v.Icon = os.ReadString();
		v.Level = os.ReadByte();
		v.DogItemIdSet = os.ReadString();
}

/// <summary>
/// protocol.PtUserFansInfo 序列化
/// </summary>
public static void PtUserFansInfo_Write(VirtualWorld.InStream ins, PtUserFansInfo v)
{
	// Fans records match attention records minus the Explain string: two user IDs, AddTime, then
	// the profile block.
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.FansUserID);
	ins.WriteString(v.AddTime);
	ins.WriteString(v.RoleName);
	ins.WriteInt(v.HouseNo);
	ins.WriteByte(v.Gender);
	ins.WriteString(v.Birthday);
	ins.WriteString(v.Country);
	ins.WriteString(v.City);
	ins.WriteString(v.Icon);
	ins.WriteByte(v.Level);
	ins.WriteString(v.DogItemIdSet);
}

/// <summary>
/// protocol.PtUserFansInfo 获取
/// </summary>
public static void PtUserFansInfo_Read(VirtualWorld.OutStream os, out PtUserFansInfo v)
{
	// Reads the fans record in writer order, ending with DogItemIdSet as the writer does.
	v = new PtUserFansInfo();
		v.UserID = os.ReadInt();
		v.FansUserID = os.ReadInt();
		v.AddTime = os.ReadString();
		v.RoleName = os.ReadString();
		v.HouseNo = os.ReadInt();
		v.Gender = os.ReadByte();
		v.Birthday = os.ReadString();
		v.Country = os.ReadString();
		v.City = os.ReadString();
		v.Icon = os.ReadString();
		v.Level = os.ReadByte();
		v.DogItemIdSet = os.ReadString();
}

/// <summary>
/// protocol.PtUserMessageInfo 序列化
/// </summary>
public static void PtUserMessageInfo_Write(VirtualWorld.InStream ins, PtUserMessageInfo v)
{
	// Messages start with a long MessageID, while the user-centred records above start with an int
	// UserID. The reader uses ReadLong at this position.
	ins.WriteLong(v.MessageID);
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.SendUserID);
	ins.WriteString(v.SendRoleName);
	ins.WriteByte(v.SendGender);
	ins.WriteString(v.SendIcon);
	ins.WriteString(v.Context);
	ins.WriteString(v.SendTime);
	// IsReaded and IsHolded are byte flags, each followed by its time string, and the pairs keep
	// this order on both sides.
	ins.WriteByte(v.IsReaded);
	ins.WriteString(v.ReadTime);
	ins.WriteByte(v.IsHolded);
	ins.WriteString(v.HoldTime);
}

/// <summary>
/// protocol.PtUserMessageInfo 获取
/// </summary>
public static void PtUserMessageInfo_Read(VirtualWorld.OutStream os, out PtUserMessageInfo v)
{
	// Reads the message record in writer order, starting with ReadLong for MessageID.
	v = new PtUserMessageInfo();
		v.MessageID = os.ReadLong();
		v.UserID = os.ReadInt();
		v.SendUserID = os.ReadInt();
		v.SendRoleName = os.ReadString();
		v.SendGender = os.ReadByte();
		v.SendIcon = os.ReadString();
		v.Context = os.ReadString();
		v.SendTime = os.ReadString();
		v.IsReaded = os.ReadByte();
		v.ReadTime = os.ReadString();
		v.IsHolded = os.ReadByte();
		v.HoldTime = os.ReadString();
}

/// <summary>
/// protocol.PtUserMailInfo 序列化
/// </summary>
public static void PtUserMailInfo_Write(VirtualWorld.InStream ins, PtUserMailInfo v)
{
	// Mail repeats the message layout with two additions: Title before Context, and the
	// HasAttach/Attach pair after Context.
	ins.WriteLong(v.MailID);
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.SendUserID);
	ins.WriteString(v.SendRoleName);
	ins.WriteByte(v.SendGender);
	ins.WriteString(v.SendIcon);
	ins.WriteString(v.Title);
	ins.WriteString(v.Context);
	ins.WriteByte(v.HasAttach);
	// The attachment string is written whatever the HasAttach byte holds. The reader therefore
	// always finds a string at this position, even when the flag is zero.
	ins.WriteString(v.Attach);
	ins.WriteString(v.SendTime);
	ins.WriteByte(v.IsReaded);
	ins.WriteString(v.ReadTime);
	ins.WriteByte(v.IsHolded);
	ins.WriteString(v.HoldTime);
}

/// <summary>
/// protocol.PtUserMailInfo 获取
/// </summary>
public static void PtUserMailInfo_Read(VirtualWorld.OutStream os, out PtUserMailInfo v)
{
	// Reads the mail record in writer order. Attach is read unconditionally, matching the writer.
	v = new PtUserMailInfo();
		v.MailID = os.ReadLong();
		v.UserID = os.ReadInt();
		v.SendUserID = os.ReadInt();
		v.SendRoleName = os.ReadString();
		v.SendGender = os.ReadByte();
		v.SendIcon = os.ReadString();
		v.Title = os.ReadString();
		v.Context = os.ReadString();
		v.HasAttach = os.ReadByte();
		v.Attach = os.ReadString();
		v.SendTime = os.ReadString();
		v.IsReaded = os.ReadByte();
		v.ReadTime = os.ReadString();
		v.IsHolded = os.ReadByte();
		v.HoldTime = os.ReadString();
}

/// <summary>
/// protocol.PtUserBroadCommentInfo 序列化
/// </summary>
public static void PtUserBroadCommentInfo_Write(VirtualWorld.InStream ins, PtUserBroadCommentInfo v)
{
	// A broadcast comment is keyed by the long BroadID plus an int CommentID. These are followed
	// by the sender fields: name, VIP flag, membership expiry, gender, icon and level.
	ins.WriteLong(v.BroadID);
	ins.WriteInt(v.CommentID);
	ins.WriteInt(v.SendUserID);
	ins.WriteString(v.SendRoleName);
	ins.WriteByte(v.SendIsVip);
	ins.WriteString(v.SendMemberExpireTime);
	ins.WriteByte(v.SendGender);
	ins.WriteString(v.SendIcon);
	ins.WriteByte(v.SendLevel);
	ins.WriteString(v.CommentContext);
	ins.WriteString(v.SendTime);
	ins.WriteByte(v.State);
	ins.WriteString(v.StateChangeTime);
}

/// <summary>
/// protocol.PtUserBroadCommentInfo 获取
/// </summary>
public static void PtUserBroadCommentInfo_Read(VirtualWorld.OutStream os, out PtUserBroadCommentInfo v)
{
	// Reads the comment record in writer order, with ReadLong first and ReadInt for CommentID.
	v = new PtUserBroadCommentInfo();
		v.BroadID = os.ReadLong();
		v.CommentID = os.ReadInt();
		v.SendUserID = os.ReadInt();
		v.SendRoleName = os.ReadString();
		v.SendIsVip = os.ReadByte();
		v.SendMemberExpireTime = os.ReadString();
		v.SendGender = os.ReadByte();
		v.SendIcon = os.ReadString();
		v.SendLevel = os.ReadByte();
		v.CommentContext = os.ReadString();
		v.SendTime = os.ReadString();
		v.State = os.ReadByte();
		v.StateChangeTime = os.ReadString();
}

/// <summary>
/// protocol.PtUserBroadInfo 序列化
/// </summary>
public static void PtUserBroadInfo_Write(VirtualWorld.InStream ins, PtUserBroadInfo v)
{
	// Broadcast records share the sender fields with comments. They add a language string after
	// BroadID, and a SetTop flag with its time before the nested comments.
	ins.WriteLong(v.BroadID);
	ins.WriteString(v.LangType);
	ins.WriteInt(v.SendUserID);
	ins.WriteString(v.SendRoleName);
	ins.WriteByte(v.SendIsVip);
	ins.WriteString(v.SendMemberExpireTime);
	ins.WriteByte(v.SendGender);
	ins.WriteString(v.SendIcon);
	ins.WriteByte(v.SendLevel);
	ins.WriteString(v.BroadContext);
	ins.WriteString(v.SendTime);
	ins.WriteByte(v.State);
	ins.WriteString(v.StateChangeTime);
	ins.WriteByte(v.SetTop);
	ins.WriteString(v.SetTopTime);
	// The comments are nested last through the broadcast-comment list writer, so a broadcast and
	// all its comments travel as one unit. An empty comment list still writes its count prefix.
	PtUserBroadCommentList_Write(ins, v.CommentList);
}

/// <summary>
/// protocol.PtUserBroadInfo 获取
/// </summary>
public static void PtUserBroadInfo_Read(VirtualWorld.OutStream os, out PtUserBroadInfo v)
{
	// Reads the broadcast record in writer order; the comment list is decoded last here as well.
	v = new PtUserBroadInfo();
		v.BroadID = os.ReadLong();
		v.LangType = os.ReadString();
		v.SendUserID = os.ReadInt();
		v.SendRoleName = os.ReadString();
		v.SendIsVip = os.ReadByte();
		v.SendMemberExpireTime = os.ReadString();
		v.SendGender = os.ReadByte();
		v.SendIcon = os.ReadString();
		v.SendLevel = os.ReadByte();
		v.BroadContext = os.ReadString();
		v.SendTime = os.ReadString();
		v.State = os.ReadByte();
		v.StateChangeTime = os.ReadString();
		v.SetTop = os.ReadByte();
		v.SetTopTime = os.ReadString();
		// The nested list reader returns its own new list through the out argument, filling
		// CommentList directly.
		PtUserBroadCommentList_Read(os, out v.CommentList);
}

/// <summary>
/// protocol.PtUserBabyDogInfo 序列化
/// </summary>
public static void PtUserBabyDogInfo_Write(VirtualWorld.InStream ins, PtUserBabyDogInfo v)
{
	// The baby dog record mixes widths: Generations and PatternID are ints, while NoFullBlood,
	// Traits1, HoldDays and State are bytes. The reader must keep each width at its position.
	ins.WriteLong(v.BabyDogID);
	ins.WriteInt(v.UserID);
	ins.WriteInt(v.UserDogID);
	ins.WriteInt(v.MateUserID);
	ins.WriteString(v.MateRoleName);
	ins.WriteInt(v.MateUserDogID);
	ins.WriteString(v.MateDogNickName);
	ins.WriteByte(v.MateDogGender);
	ins.WriteInt(v.DogItemID);
	ins.WriteInt(v.Generations);
	ins.WriteByte(v.NoFullBlood);
	ins.WriteByte(v.Traits1);
	ins.WriteString(v.BirthTime);
	ins.WriteString(v.NickName);
	ins.WriteByte(v.Gender);
	ins.WriteString(v.ExchangeCode);
	ins.WriteByte(v.HoldDays);
	ins.WriteInt(v.PatternID);
	ins.WriteString(v.PatternPos);
	ins.WriteByte(v.State);
	ins.WriteString(v.StateChangeTime);
	ins.WriteInt(v.TakeUserID);
	ins.WriteInt(v.TakeUserDogID);
}

/// <summary>
/// protocol.PtUserBabyDogInfo 获取
/// </summary>
public static void PtUserBabyDogInfo_Read(VirtualWorld.OutStream os, out PtUserBabyDogInfo v)
{
	// Reads the baby dog record in writer order, from the long BabyDogID to TakeUserDogID.
	v = new PtUserBabyDogInfo();
		v.BabyDogID = os.ReadLong();
		v.UserID = os.ReadInt();
		v.UserDogID = os.ReadInt();
		v.MateUserID = os.ReadInt();
		v.MateRoleName = os.ReadString();
		v.MateUserDogID = os.ReadInt();
		v.MateDogNickName = os.ReadString();
		v.MateDogGender = os.ReadByte();
		v.DogItemID = os.ReadInt();
		v.Generations = os.ReadInt();
		v.NoFullBlood = os.ReadByte();
		v.Traits1 = os.ReadByte();
		v.BirthTime = os.ReadString();
		v.NickName = os.ReadString();
		v.Gender = os.ReadByte();
		v.ExchangeCode = os.ReadString();
		v.HoldDays = os.ReadByte();
		v.PatternID = os.ReadInt();
		v.PatternPos = os.ReadString();
		v.State = os.ReadByte();
		v.StateChangeTime = os.ReadString();
		v.TakeUserID = os.ReadInt();
		v.TakeUserDogID = os.ReadInt();
}

/// <summary>
/// protocol.PtUserDogEquipList 序列化
/// </summary>
public static void PtUserDogEquipList_Write(VirtualWorld.InStream ins, PtUserDogEquipList v)
{
	// Every list writer emits the element count as an unsigned 16-bit prefix, which can express 0
	// to 65535 elements. A null list fails on Count before anything is written.
	ins.WriteUShort((UInt16)v.Count);
	// Elements follow the prefix back to back with no separators, each written by its record
	// writer in the list's enumeration order.
	foreach (PtUserDogEquipInfo cell in v)
	{
		PtUserDogEquipInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserDogEquipList 获取
/// </summary>
public static void PtUserDogEquipList_Read(VirtualWorld.OutStream os, out PtUserDogEquipList v)
{
	// The reader returns a new list. With a count of zero it comes back empty after only the
	// prefix has been consumed.
	v = new PtUserDogEquipList();
	// Nothing marks where the list ends. The count alone decides how many element records are read
	// before the next field of the enclosing record begins.
	UInt16 count = os.ReadUShort();
	// A UInt16 loop variable is enough because it stops at count, which is itself at most 65535.
	// For a count of 3 the loop reads elements 0, 1 and 2.
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserDogEquipInfo cell;
		PtUserDogEquipInfo_Read(os, out cell);
		// Add appends, so decoded elements keep the order in which they were written.
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserDogPatternList 序列化
/// </summary>
public static void PtUserDogPatternList_Write(VirtualWorld.InStream ins, PtUserDogPatternList v)
{
	// Same count-prefixed layout as the equip list, with each element handled by
	// PtUserDogPatternInfo_Write.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserDogPatternInfo cell in v)
	{
		PtUserDogPatternInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserDogPatternList 获取
/// </summary>
public static void PtUserDogPatternList_Read(VirtualWorld.OutStream os, out PtUserDogPatternList v)
{
	// Reads the pattern count, then that many pattern records, appending each in order.
	v = new PtUserDogPatternList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserDogPatternInfo cell;
		PtUserDogPatternInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserDogMotionList 序列化
/// </summary>
public static void PtUserDogMotionList_Write(VirtualWorld.InStream ins, PtUserDogMotionList v)
{
	// Same count-prefixed layout, with each element handled by PtUserDogMotionInfo_Write.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserDogMotionInfo cell in v)
	{
		PtUserDogMotionInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserDogMotionList 获取
/// </summary>
public static void PtUserDogMotionList_Read(VirtualWorld.OutStream os, out PtUserDogMotionList v)
{
	v = new PtUserDogMotionList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserDogMotionInfo cell;
		PtUserDogMotionInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserDogList 序列化
/// </summary>
public static void PtUserDogList_Write(VirtualWorld.InStream ins, PtUserDogList v)
{
	// PtUserRoleInfo_Read decodes its DogList through the matching reader below. This layout
	// therefore also fixes part of the role record's byte layout.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserDogInfo cell in v)
	{
		PtUserDogInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserDogList 获取
/// </summary>
public static void PtUserDogList_Read(VirtualWorld.OutStream os, out PtUserDogList v)
{
	// Reads the dog count, then that many dog records. When called from PtUserRoleInfo_Read it
	// consumes the bytes right after GoodsBag.
	v = new PtUserDogList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserDogInfo cell;
		PtUserDogInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserGoodsList 序列化
/// </summary>
public static void PtUserGoodsList_Write(VirtualWorld.InStream ins, PtUserGoodsList v)
{
	// GoodsBag inside PtUserRoleInfo is decoded by this list's reader, which makes it the first of
	// the role record's nested lists.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserGoodsInfo cell in v)
	{
		PtUserGoodsInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserGoodsList 获取
/// </summary>
public static void PtUserGoodsList_Read(VirtualWorld.OutStream os, out PtUserGoodsList v)
{
	// Reads the goods count, then that many goods records. For a count of 2, two
	// PtUserGoodsInfo_Read calls run back to back.
	v = new PtUserGoodsList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserGoodsInfo cell;
		PtUserGoodsInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserRoomSetList 序列化
/// </summary>
public static void PtUserRoomSetList_Write(VirtualWorld.InStream ins, PtUserRoomSetList v)
{
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserRoomSetInfo cell in v)
	{
		PtUserRoomSetInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserRoomSetList 获取
/// </summary>
public static void PtUserRoomSetList_Read(VirtualWorld.OutStream os, out PtUserRoomSetList v)
{
	v = new PtUserRoomSetList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserRoomSetInfo cell;
		PtUserRoomSetInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserRoomList 序列化
/// </summary>
public static void PtUserRoomList_Write(VirtualWorld.InStream ins, PtUserRoomList v)
{
	// The room list is the third nested list in PtUserRoleInfo, read right after DogList.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserRoomInfo cell in v)
	{
		PtUserRoomInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserRoomList 获取
/// </summary>
public static void PtUserRoomList_Read(VirtualWorld.OutStream os, out PtUserRoomList v)
{
	v = new PtUserRoomList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserRoomInfo cell;
		PtUserRoomInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserAddBuffList 序列化
/// </summary>
public static void PtUserAddBuffList_Write(VirtualWorld.InStream ins, PtUserAddBuffList v)
{
	// The buff list follows RoomList in PtUserRoleInfo, so its prefix is read immediately after
	// the last room record.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserAddBuffInfo cell in v)
	{
		PtUserAddBuffInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserAddBuffList 获取
/// </summary>
public static void PtUserAddBuffList_Read(VirtualWorld.OutStream os, out PtUserAddBuffList v)
{
	v = new PtUserAddBuffList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserAddBuffInfo cell;
		PtUserAddBuffInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserOperActList 序列化
/// </summary>
public static void PtUserOperActList_Write(VirtualWorld.InStream ins, PtUserOperActList v)
{
	// OperActList sits between AddBuffList and TaskList in the role record, and uses the same
	// count-prefixed layout.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserOperActInfo cell in v)
	{
		PtUserOperActInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserOperActList 获取
/// </summary>
public static void PtUserOperActList_Read(VirtualWorld.OutStream os, out PtUserOperActList v)
{
	v = new PtUserOperActList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserOperActInfo cell;
		PtUserOperActInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserTaskCondList 序列化
/// </summary>
public static void PtUserTaskCondList_Write(VirtualWorld.InStream ins, PtUserTaskCondList v)
{
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserTaskCondInfo cell in v)
	{
		PtUserTaskCondInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserTaskCondList 获取
/// </summary>
public static void PtUserTaskCondList_Read(VirtualWorld.OutStream os, out PtUserTaskCondList v)
{
	v = new PtUserTaskCondList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserTaskCondInfo cell;
		PtUserTaskCondInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserTaskList 序列化
/// </summary>
public static void PtUserTaskList_Write(VirtualWorld.InStream ins, PtUserTaskList v)
{
	// TaskList follows OperActList in the role record, with each element handled by
	// PtUserTaskInfo_Write.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserTaskInfo cell in v)
	{
		PtUserTaskInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserTaskList 获取
/// </summary>
public static void PtUserTaskList_Read(VirtualWorld.OutStream os, out PtUserTaskList v)
{
	v = new PtUserTaskList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserTaskInfo cell;
		PtUserTaskInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserGatherList 序列化
/// </summary>
public static void PtUserGatherList_Write(VirtualWorld.InStream ins, PtUserGatherList v)
{
	// GatherList comes after TaskList in the role record and uses the same layout.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserGatherInfo cell in v)
	{
		PtUserGatherInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserGatherList 获取
/// </summary>
public static void PtUserGatherList_Read(VirtualWorld.OutStream os, out PtUserGatherList v)
{
	v = new PtUserGatherList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserGatherInfo cell;
		PtUserGatherInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserGameScoreList 序列化
/// </summary>
public static void PtUserGameScoreList_Write(VirtualWorld.InStream ins, PtUserGameScoreList v)
{
	// GameScoreList is the second-to-last nested list in PtUserRoleInfo.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserGameScoreInfo cell in v)
	{
		PtUserGameScoreInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserGameScoreList 获取
/// </summary>
public static void PtUserGameScoreList_Read(VirtualWorld.OutStream os, out PtUserGameScoreList v)
{
	v = new PtUserGameScoreList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserGameScoreInfo cell;
		PtUserGameScoreInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserStreetFightList 序列化
/// </summary>
public static void PtUserStreetFightList_Write(VirtualWorld.InStream ins, PtUserStreetFightList v)
{
	// StreetFightList is the last field PtUserRoleInfo_Read consumes, so its final element marks
	// the end of a role record on the wire.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserStreetFightInfo cell in v)
	{
		PtUserStreetFightInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserStreetFightList 获取
/// </summary>
public static void PtUserStreetFightList_Read(VirtualWorld.OutStream os, out PtUserStreetFightList v)
{
	v = new PtUserStreetFightList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserStreetFightInfo cell;
		PtUserStreetFightInfo_Read(os, out cell);
		v.Add(cell);
	}
}

/// <summary>
/// protocol.PtUserVisitedLogList 序列化
/// </summary>
public static void PtUserVisitedLogList_Write(VirtualWorld.InStream ins, PtUserVisitedLogList v)
{
	// Each element is the fixed twelve-field sequence written by PtUserVisitedLogInfo_Write,
	// preceded once by the count.
	ins.WriteUShort((UInt16)v.Count);
	foreach (PtUserVisitedLogInfo cell in v)
	{
		PtUserVisitedLogInfo_Write(ins, cell);
	}
}

/// <summary>
/// protocol.PtUserVisitedLogList 获取
/// </summary>
public static void PtUserVisitedLogList_Read(VirtualWorld.OutStream os, out PtUserVisitedLogList v)
{
	// Reads the count, then that many visit log entries, each through PtUserVisitedLogInfo_Read,
	// which consumes exactly the twelve fields the element writer emitted.
	v = new PtUserVisitedLogList();
	UInt16 count = os.ReadUShort();
	for (UInt16 i = 0; i < count; i++)
	{
		PtUserVisitedLogInfo cell;
		PtUserVisitedLogInfo_Read(os, out cell);
		v.Add(cell);
	}
}
#endregion struct reader


}
}
