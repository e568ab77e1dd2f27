/*
 * Converts protocol enums to and from the int codes carried on the wire. Each _Write method
 * switches on an enum value and passes its code to InStream.WriteInt, and each _Read method takes
 * one int from OutStream.ReadInt and maps it back to a member. Every code is written out case by
 * case rather than taken from the enum's underlying value, so these switch tables, not the enum
 * declarations, define the format, and a Write and its Read must hold the same pairs. The methods
 * keep no state of their own. They need no call order beyond the caller reading fields in the same
 * sequence they were written.
 */
using System;
using VirtualWorld;
namespace protocol
{
	public partial class METHODS
	{
		/// <summary>
		/// Consumes one int from os and turns it into an EnumRoleActState. The codes are not
		/// contiguous: 0 to 3 cover the first four members and ERAS_OutDoor is 99. A read of any
		/// int from 4 through 98, or a negative one, reaches the default and throws.
		/// </summary>
		public static void EnumRoleActState_Read(OutStream os, out EnumRoleActState v) 
		{   
			switch ( os.ReadInt() )
			{   
				case 0: v = EnumRoleActState.ERAS_InHome; break;
				case 1: v = EnumRoleActState.ERAS_WalkDog; break;
				case 2: v = EnumRoleActState.ERAS_Visit; break;
				case 3: v = EnumRoleActState.ERAS_InPark; break;
				// 99 is the only code here outside 0..3, so the sending side must emit exactly 99
				// for ERAS_OutDoor; 4 would be rejected.
				case 99: v = EnumRoleActState.ERAS_OutDoor; break;
				// Besides rejecting bad input, the throw lets the out parameter compile: C#
				// requires v to be assigned on every path that returns normally, and this path
				// leaves by exception instead. The thrown type is plain System.Exception, so a
				// caller that catches only a narrower exception type will not see it.
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Writes one EnumGameLogType as a single int from 0 to 7. Since the parameter is a value
		/// type it cannot be null, but it can hold a number outside the listed members.
		/// </summary>
		public static void EnumGameLogType_Write(InStream ins, EnumGameLogType v) 
		{   
			// There is no default branch. A value matching none of the cases, such as an int cast
			// to this enum, leaves the switch without calling WriteInt, so nothing at all is
			// emitted for this field. The reader would then take the next field's int in its
			// place.
			switch ( v )
			{   
				// EGLT_Unknown is sent as 0 like any other member; nothing on either side treats
				// it specially.
				case EnumGameLogType.EGLT_Unknown: ins.WriteInt(0); break;
				case EnumGameLogType.EGLT_CommentMe: ins.WriteInt(1); break;
				case EnumGameLogType.EGLT_Event: ins.WriteInt(2); break;
				case EnumGameLogType.EGLT_SelfRec: ins.WriteInt(3); break;
				case EnumGameLogType.EGLT_Expense: ins.WriteInt(4); break;
				case EnumGameLogType.EGLT_FriendApply: ins.WriteInt(5); break;
				case EnumGameLogType.EGLT_RelationShip: ins.WriteInt(6); break;
				// EGLT_Count is encoded as 7 like an ordinary member rather than being skipped or
				// used as a bound.
				case EnumGameLogType.EGLT_Count: ins.WriteInt(7); break;
			}
		}
		
		/// <summary>
		/// Inverse of EnumGameLogType_Write: each member's written code maps back to that same
		/// member. For example, EGLT_Expense writes 4 and 4 reads as EGLT_Expense. Any int other
		/// than 0 through 7 throws.
		/// </summary>
		public static void EnumGameLogType_Read(OutStream os, out EnumGameLogType v) 
		{   
			switch ( os.ReadInt() )
			{   
				case 0: v = EnumGameLogType.EGLT_Unknown; break;
				case 1: v = EnumGameLogType.EGLT_CommentMe; break;
				case 2: v = EnumGameLogType.EGLT_Event; break;
				case 3: v = EnumGameLogType.EGLT_SelfRec; break;
				case 4: v = EnumGameLogType.EGLT_Expense; break;
				case 5: v = EnumGameLogType.EGLT_FriendApply; break;
				case 6: v = EnumGameLogType.EGLT_RelationShip; break;
				// 7 round-trips to EGLT_Count, so a reader can receive that member as a normal
				// value and must be ready for it.
				case 7: v = EnumGameLogType.EGLT_Count; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Writes one EnumGameLogContext. This table is sparse: besides 0 for EGLC_Unknown, the
		/// codes sit in blocks 101-102, 201-222, 301-307, 401-424, 501 and 601-617. Within each
		/// block they mostly rise by one per case. Each code appears once, which the read side
		/// depends on, since it switches on the int alone.
		/// </summary>
		public static void EnumGameLogContext_Write(InStream ins, EnumGameLogContext v) 
		{   
			switch ( v )
			{   
				case EnumGameLogContext.EGLC_Unknown: ins.WriteInt(0); break;
				// The first block starts at 101, so nothing writes 1 through 100. An
				// EnumGameLogType code such as 1 passed to EnumGameLogContext_Read would throw
				// rather than decode.
				case EnumGameLogContext.EGLC_SendCommentMe: ins.WriteInt(101); break;
				case EnumGameLogContext.EGLC_ReplyMyComment: ins.WriteInt(102); break;
				case EnumGameLogContext.EGLC_TreatIllness: ins.WriteInt(201); break;
				case EnumGameLogContext.EGLC_CaressDog: ins.WriteInt(202); break;
				case EnumGameLogContext.EGLC_FoodDog: ins.WriteInt(203); break;
				case EnumGameLogContext.EGLC_WaterDog: ins.WriteInt(204); break;
				case EnumGameLogContext.EGLC_WashDog: ins.WriteInt(205); break;
				case EnumGameLogContext.EGLC_InteractiveDog: ins.WriteInt(206); break;
				case EnumGameLogContext.EGLC_TakeGold: ins.WriteInt(207); break;
				case EnumGameLogContext.EGLC_WinLbsChallenged: ins.WriteInt(208); break;
				case EnumGameLogContext.EGLC_LoseLbsChallenged: ins.WriteInt(209); break;
				case EnumGameLogContext.EGLC_PraiseHouse: ins.WriteInt(210); break;
				case EnumGameLogContext.EGLC_RoomBonusGoods: ins.WriteInt(211); break;
				case EnumGameLogContext.EGLC_CreateGuild: ins.WriteInt(212); break;
				case EnumGameLogContext.EGLC_JoinGuild: ins.WriteInt(213); break;
				case EnumGameLogContext.EGLC_QuitGuild: ins.WriteInt(214); break;
				case EnumGameLogContext.EGLC_KickoffGuild: ins.WriteInt(215); break;
				case EnumGameLogContext.EGLC_DisbandGuild: ins.WriteInt(216); break;
				case EnumGameLogContext.EGLC_SpointContribute: ins.WriteInt(217); break;
				case EnumGameLogContext.EGLC_GuildSignIn: ins.WriteInt(218); break;
				case EnumGameLogContext.EGLC_HgdtCardExchanged: ins.WriteInt(219); break;
				case EnumGameLogContext.EGLC_OpenChest: ins.WriteInt(220); break;
				case EnumGameLogContext.EGLC_OneQuitGuild: ins.WriteInt(221); break;
				case EnumGameLogContext.EGLC_OpenDogChest: ins.WriteInt(222); break;
				// The 3xx block stops at 307 and the 4xx block starts at 401, so 308 through 400
				// are unused.
				case EnumGameLogContext.EGLC_MatchRec: ins.WriteInt(301); break;
				case EnumGameLogContext.EGLC_DogLevelUp: ins.WriteInt(302); break;
				case EnumGameLogContext.EGLC_SendMyComment: ins.WriteInt(303); break;
				case EnumGameLogContext.EGLC_ReplyOtComment: ins.WriteInt(304); break;
				case EnumGameLogContext.EGLC_ChangeRemark: ins.WriteInt(305); break;
				case EnumGameLogContext.EGLC_Robed: ins.WriteInt(306); break;
				case EnumGameLogContext.EGLC_TakeSpointAward: ins.WriteInt(307); break;
				case EnumGameLogContext.EGLC_GoodsExpired: ins.WriteInt(401); break;
				case EnumGameLogContext.EGLC_DogEquipExpired: ins.WriteInt(402); break;
				case EnumGameLogContext.EGLC_RoomSetExpired: ins.WriteInt(403); break;
				case EnumGameLogContext.EGLC_BuyGoods: ins.WriteInt(404); break;
				case EnumGameLogContext.EGLC_RepaireGoods: ins.WriteInt(405); break;
				case EnumGameLogContext.EGLC_Recharge: ins.WriteInt(406); break;
				case EnumGameLogContext.EGLC_BuyDog: ins.WriteInt(407); break;
				case EnumGameLogContext.EGLC_BuyPattern: ins.WriteInt(408); break;
				case EnumGameLogContext.EGLC_FreshCowry: ins.WriteInt(409); break;
				case EnumGameLogContext.EGLC_DestroyDog: ins.WriteInt(410); break;
				case EnumGameLogContext.EGLC_InheritDog: ins.WriteInt(411); break;
				case EnumGameLogContext.EGLC_DogQualityMix: ins.WriteInt(412); break;
				case EnumGameLogContext.EGLC_ShiftDog: ins.WriteInt(413); break;
				case EnumGameLogContext.EGLC_BuyBones: ins.WriteInt(414); break;
				case EnumGameLogContext.EGLC_RecoveryGoods: ins.WriteInt(415); break;
				case EnumGameLogContext.EGLC_UnlockGoods: ins.WriteInt(416); break;
				case EnumGameLogContext.EGLC_UnlockDogs: ins.WriteInt(417); break;
				case EnumGameLogContext.EGLC_QzoneBuyGoods: ins.WriteInt(418); break;
				case EnumGameLogContext.EGLC_QuickFoster: ins.WriteInt(419); break;
				case EnumGameLogContext.EGLC_MotionStrength: ins.WriteInt(420); break;
				case EnumGameLogContext.EGLC_WeGameRecharge: ins.WriteInt(421); break;
				case EnumGameLogContext.EGLC_RechargeMonthCard: ins.WriteInt(422); break;
				case EnumGameLogContext.EGLC_GoldBagLvlUp: ins.WriteInt(423); break;
				case EnumGameLogContext.EGLC_CashBuyGold: ins.WriteInt(424); break;
				// EGLC_FriendApply is the only member in the 5xx block.
				case EnumGameLogContext.EGLC_FriendApply: ins.WriteInt(501); break;
				case EnumGameLogContext.EGLC_MakeProposal: ins.WriteInt(601); break;
				case EnumGameLogContext.EGLC_PassProposal: ins.WriteInt(602); break;
				case EnumGameLogContext.EGLC_RejectProposal: ins.WriteInt(603); break;
				case EnumGameLogContext.EGLC_BeBreakMarriaged: ins.WriteInt(604); break;
				case EnumGameLogContext.EGLC_BreakMarriage: ins.WriteInt(605); break;
				case EnumGameLogContext.EGLC_Copulation: ins.WriteInt(606); break;
				case EnumGameLogContext.EGLC_BeCopulated: ins.WriteInt(607); break;
				case EnumGameLogContext.EGLC_TakeCared: ins.WriteInt(608); break;
				// The 6xx block skips 609. EGLC_TakeCared is 608 and EGLC_Abortion is 610, so no
				// member ever writes 609.
				case EnumGameLogContext.EGLC_Abortion: ins.WriteInt(610); break;
				case EnumGameLogContext.EGLC_MateAbortion: ins.WriteInt(611); break;
				case EnumGameLogContext.EGLC_BirthChild: ins.WriteInt(612); break;
				case EnumGameLogContext.EGLC_MateBirthChild: ins.WriteInt(613); break;
				case EnumGameLogContext.EGLC_TakeInBabyDog: ins.WriteInt(614); break;
				case EnumGameLogContext.EGLC_ExchangeBabyDog: ins.WriteInt(615); break;
				case EnumGameLogContext.EGLC_TakeInDogSoul: ins.WriteInt(616); break;
				// Each member needs the same code here and in EnumGameLogContext_Read. A case
				// present only here produces ints that the reader rejects with an exception.
				case EnumGameLogContext.EGLC_ExchangeDogSoul: ins.WriteInt(617); break;
			}
		}
		
		/// <summary>
		/// Maps one int back to EnumGameLogContext. Because the codes are sparse, most ints up to
		/// 617 are rejected. For example, 103, 223, 308, 425, 502 and 609 all reach the default and
		/// throw, while 424 yields EGLC_CashBuyGold and 0 yields EGLC_Unknown.
		/// </summary>
		public static void EnumGameLogContext_Read(OutStream os, out EnumGameLogContext v) 
		{   
			switch ( os.ReadInt() )
			{   
				case 0: v = EnumGameLogContext.EGLC_Unknown; break;
				case 101: v = EnumGameLogContext.EGLC_SendCommentMe; break;
				case 102: v = EnumGameLogContext.EGLC_ReplyMyComment; break;
				case 201: v = EnumGameLogContext.EGLC_TreatIllness; break;
				case 202: v = EnumGameLogContext.EGLC_CaressDog; break;
				case 203: v = EnumGameLogContext.EGLC_FoodDog; break;
				case 204: v = EnumGameLogContext.EGLC_WaterDog; break;
				case 205: v = EnumGameLogContext.EGLC_WashDog; break;
				case 206: v = EnumGameLogContext.EGLC_InteractiveDog; break;
				case 207: v = EnumGameLogContext.EGLC_TakeGold; break;
				case 208: v = EnumGameLogContext.EGLC_WinLbsChallenged; break;
				case 209: v = EnumGameLogContext.EGLC_LoseLbsChallenged; break;
				case 210: v = EnumGameLogContext.EGLC_PraiseHouse; break;
				case 211: v = EnumGameLogContext.EGLC_RoomBonusGoods; break;
				case 212: v = EnumGameLogContext.EGLC_CreateGuild; break;
				case 213: v = EnumGameLogContext.EGLC_JoinGuild; break;
				case 214: v = EnumGameLogContext.EGLC_QuitGuild; break;
				case 215: v = EnumGameLogContext.EGLC_KickoffGuild; break;
				case 216: v = EnumGameLogContext.EGLC_DisbandGuild; break;
				case 217: v = EnumGameLogContext.EGLC_SpointContribute; break;
				case 218: v = EnumGameLogContext.EGLC_GuildSignIn; break;
				case 219: v = EnumGameLogContext.EGLC_HgdtCardExchanged; break;
				case 220: v = EnumGameLogContext.EGLC_OpenChest; break;
				case 221: v = EnumGameLogContext.EGLC_OneQuitGuild; break;
				case 222: v = EnumGameLogContext.EGLC_OpenDogChest; break;
				case 301: v = EnumGameLogContext.EGLC_MatchRec; break;
				case 302: v = EnumGameLogContext.EGLC_DogLevelUp; break;
				case 303: v = EnumGameLogContext.EGLC_SendMyComment; break;
				case 304: v = EnumGameLogContext.EGLC_ReplyOtComment; break;
				case 305: v = EnumGameLogContext.EGLC_ChangeRemark; break;
				case 306: v = EnumGameLogContext.EGLC_Robed; break;
				case 307: v = EnumGameLogContext.EGLC_TakeSpointAward; break;
				case 401: v = EnumGameLogContext.EGLC_GoodsExpired; break;
				case 402: v = EnumGameLogContext.EGLC_DogEquipExpired; break;
				case 403: v = EnumGameLogContext.EGLC_RoomSetExpired; break;
				case 404: v = EnumGameLogContext.EGLC_BuyGoods; break;
				case 405: v = EnumGameLogContext.EGLC_RepaireGoods; break;
				case 406: v = EnumGameLogContext.EGLC_Recharge; break;
				case 407: v = EnumGameLogContext.EGLC_BuyDog; break;
				case 408: v = EnumGameLogContext.EGLC_BuyPattern; break;
				case 409: v = EnumGameLogContext.EGLC_FreshCowry; break;
				case 410: v = EnumGameLogContext.EGLC_DestroyDog; break;
				case 411: v = EnumGameLogContext.EGLC_InheritDog; break;
				case 412: v = EnumGameLogContext.EGLC_DogQualityMix; break;
				case 413: v = EnumGameLogContext.EGLC_ShiftDog; break;
				case 414: v = EnumGameLogContext.EGLC_BuyBones; break;
				case 415: v = EnumGameLogContext.EGLC_RecoveryGoods; break;
				case 416: v = EnumGameLogContext.EGLC_UnlockGoods; break;
				case 417: v = EnumGameLogContext.EGLC_UnlockDogs; break;
				case 418: v = EnumGameLogContext.EGLC_QzoneBuyGoods; break;
				case 419: v = EnumGameLogContext.EGLC_QuickFoster; break;
				case 420: v = EnumGameLogContext.EGLC_MotionStrength; break;
				case 421: v = EnumGameLogContext.EGLC_WeGameRecharge; break;
				case 422: v = EnumGameLogContext.EGLC_RechargeMonthCard; break;
				case 423: v = EnumGameLogContext.EGLC_GoldBagLvlUp; break;
				case 424: v = EnumGameLogContext.EGLC_CashBuyGold; break;
				case 501: v = EnumGameLogContext.EGLC_FriendApply; break;
				case 601: v = EnumGameLogContext.EGLC_MakeProposal; break;
				case 602: v = EnumGameLogContext.EGLC_PassProposal; break;
				case 603: v = EnumGameLogContext.EGLC_RejectProposal; break;
				case 604: v = EnumGameLogContext.EGLC_BeBreakMarriaged; break;
				case 605: v = EnumGameLogContext.EGLC_BreakMarriage; break;
				case 606: v = EnumGameLogContext.EGLC_Copulation; break;
				case 607: v = EnumGameLogContext.EGLC_BeCopulated; break;
				case 608: v = EnumGameLogContext.EGLC_TakeCared; break;
				// There is no case for 609, matching the gap on the write side, so 608 is followed
				// directly by 610.
				case 610: v = EnumGameLogContext.EGLC_Abortion; break;
				case 611: v = EnumGameLogContext.EGLC_MateAbortion; break;
				case 612: v = EnumGameLogContext.EGLC_BirthChild; break;
				case 613: v = EnumGameLogContext.EGLC_MateBirthChild; break;
				case 614: v = EnumGameLogContext.EGLC_TakeInBabyDog; break;
				case 615: v = EnumGameLogContext.EGLC_ExchangeBabyDog; break;
				case 616: v = EnumGameLogContext.EGLC_TakeInDogSoul; break;
				case 617: v = EnumGameLogContext.EGLC_ExchangeDogSoul; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Writes one of the 49 task condition members as a contiguous code from 0 through 48, in
		/// the order the cases are listed. Unlike the log context table, there are no gaps, so
		/// every int in that range stands for exactly one member.
		/// </summary>
		public static void EnumTaskCondType_Write(InStream ins, EnumTaskCondType v) 
		{   
			switch ( v )
			{   
				case EnumTaskCondType.ETCT_Unknown: ins.WriteInt(0); break;
				case EnumTaskCondType.ETCT_VisitFriend: ins.WriteInt(1); break;
				case EnumTaskCondType.ETCT_PraiseHouse: ins.WriteInt(2); break;
				case EnumTaskCondType.ETCT_PraiseDog: ins.WriteInt(3); break;
				case EnumTaskCondType.ETCT_DogPropReach: ins.WriteInt(4); break;
				case EnumTaskCondType.ETCT_UseGoods: ins.WriteInt(5); break;
				case EnumTaskCondType.ETCT_ToyInteract: ins.WriteInt(6); break;
				case EnumTaskCondType.ETCT_LbsExplore: ins.WriteInt(7); break;
				case EnumTaskCondType.ETCT_FurnitureInteract: ins.WriteInt(8); break;
				case EnumTaskCondType.ETCT_BuyGoods: ins.WriteInt(9); break;
				case EnumTaskCondType.ETCT_ChangeRoleName: ins.WriteInt(10); break;
				case EnumTaskCondType.ETCT_MotionLevel: ins.WriteInt(11); break;
				case EnumTaskCondType.ETCT_MotionMastery: ins.WriteInt(12); break;
				case EnumTaskCondType.ETCT_ModifyRoleInfo: ins.WriteInt(13); break;
				case EnumTaskCondType.ETCT_CallDog: ins.WriteInt(14); break;
				case EnumTaskCondType.ETCT_WalkDog: ins.WriteInt(15); break;
				case EnumTaskCondType.ETCT_WearDog: ins.WriteInt(16); break;
				case EnumTaskCondType.ETCT_RoomSet: ins.WriteInt(17); break;
				case EnumTaskCondType.ETCT_RoleLevel: ins.WriteInt(18); break;
				case EnumTaskCondType.ETCT_DogNum: ins.WriteInt(19); break;
				case EnumTaskCondType.ETCT_DogInteractive: ins.WriteInt(20); break;
				case EnumTaskCondType.ETCT_AskPremier: ins.WriteInt(21); break;
				case EnumTaskCondType.ETCT_PremierWin: ins.WriteInt(22); break;
				case EnumTaskCondType.ETCT_TriggerStreetEvent: ins.WriteInt(23); break;
				case EnumTaskCondType.ETCT_RelationShip: ins.WriteInt(24); break;
				case EnumTaskCondType.ETCT_FurnitureInteractSpeed: ins.WriteInt(25); break;
				case EnumTaskCondType.ETCT_FriendNum: ins.WriteInt(26); break;
				case EnumTaskCondType.ETCT_StealFurnitureDrop: ins.WriteInt(27); break;
				// Codes in this table are positions in the list, not grouped by block. Inserting a
				// case in the middle would shift nothing unless the numbers themselves were
				// changed, because each code is written out explicitly.
				case EnumTaskCondType.ETCT_CaptureSmallAnimalInHome: ins.WriteInt(28); break;
				case EnumTaskCondType.ETCT_CollectSmallAnimalNum: ins.WriteInt(29); break;
				case EnumTaskCondType.ETCT_RoomSetNum: ins.WriteInt(30); break;
				case EnumTaskCondType.ETCT_SpecialStreetEvent: ins.WriteInt(31); break;
				case EnumTaskCondType.ETCT_CollectGoods: ins.WriteInt(32); break;
				case EnumTaskCondType.ETCT_GetGoldFromSelfFurniture: ins.WriteInt(33); break;
				case EnumTaskCondType.ETCT_SharePhoto: ins.WriteInt(34); break;
				case EnumTaskCondType.ETCT_GiveAppScore: ins.WriteInt(35); break;
				case EnumTaskCondType.ETCT_GameScore: ins.WriteInt(36); break;
				case EnumTaskCondType.ETCT_StreetFightWin: ins.WriteInt(37); break;
				case EnumTaskCondType.ETCT_MessageInvite: ins.WriteInt(38); break;
				case EnumTaskCondType.ETCT_UploadRolePhoto: ins.WriteInt(39); break;
				case EnumTaskCondType.ETCT_BindAccount: ins.WriteInt(40); break;
				case EnumTaskCondType.ETCT_DogIll: ins.WriteInt(41); break;
				case EnumTaskCondType.ETCT_Rob: ins.WriteInt(42); break;
				case EnumTaskCondType.ETCT_TaskFinish: ins.WriteInt(43); break;
				case EnumTaskCondType.ETCT_Marray: ins.WriteInt(44); break;
				case EnumTaskCondType.ETCT_MarrayTimes: ins.WriteInt(45); break;
				case EnumTaskCondType.ETCT_Fetation: ins.WriteInt(46); break;
				case EnumTaskCondType.ETCT_FetationTimes: ins.WriteInt(47); break;
				// 48 is the highest code in use, both here and in EnumTaskCondType_Read.
				case EnumTaskCondType.ETCT_ClientNotify: ins.WriteInt(48); break;
			}
		}
		
		/// <summary>
		/// Because the table is contiguous, any int from 0 through 48 yields a member, and anything
		/// else, including negatives, throws. For example, 17 reads as ETCT_RoomSet and 49 throws.
		/// </summary>
		public static void EnumTaskCondType_Read(OutStream os, out EnumTaskCondType v) 
		{   
			switch ( os.ReadInt() )
			{   
				case 0: v = EnumTaskCondType.ETCT_Unknown; break;
				case 1: v = EnumTaskCondType.ETCT_VisitFriend; break;
				case 2: v = EnumTaskCondType.ETCT_PraiseHouse; break;
				case 3: v = EnumTaskCondType.ETCT_PraiseDog; break;
				case 4: v = EnumTaskCondType.ETCT_DogPropReach; break;
				case 5: v = EnumTaskCondType.ETCT_UseGoods; break;
				case 6: v = EnumTaskCondType.ETCT_ToyInteract; break;
				case 7: v = EnumTaskCondType.ETCT_LbsExplore; break;
				case 8: v = EnumTaskCondType.ETCT_FurnitureInteract; break;
				case 9: v = EnumTaskCondType.ETCT_BuyGoods; break;
				case 10: v = EnumTaskCondType.ETCT_ChangeRoleName; break;
				case 11: v = EnumTaskCondType.ETCT_MotionLevel; break;
				case 12: v = EnumTaskCondType.ETCT_MotionMastery; break;
				case 13: v = EnumTaskCondType.ETCT_ModifyRoleInfo; break;
				case 14: v = EnumTaskCondType.ETCT_CallDog; break;
				case 15: v = EnumTaskCondType.ETCT_WalkDog; break;
				case 16: v = EnumTaskCondType.ETCT_WearDog; break;
				case 17: v = EnumTaskCondType.ETCT_RoomSet; break;
				case 18: v = EnumTaskCondType.ETCT_RoleLevel; break;
				case 19: v = EnumTaskCondType.ETCT_DogNum; break;
				case 20: v = EnumTaskCondType.ETCT_DogInteractive; break;
				case 21: v = EnumTaskCondType.ETCT_AskPremier; break;
				case 22: v = EnumTaskCondType.ETCT_PremierWin; break;
				case 23: v = EnumTaskCondType.ETCT_TriggerStreetEvent; break;
				case 24: v = EnumTaskCondType.ETCT_RelationShip; break;
				case 25: v = EnumTaskCondType.ETCT_FurnitureInteractSpeed; break;
				case 26: v = EnumTaskCondType.ETCT_FriendNum; break;
				case 27: v = EnumTaskCondType.ETCT_StealFurnitureDrop; break;
				case 28: v = EnumTaskCondType.ETCT_CaptureSmallAnimalInHome; break;
				case 29: v = EnumTaskCondType.ETCT_CollectSmallAnimalNum; break;
				case 30: v = EnumTaskCondType.ETCT_RoomSetNum; break;
				case 31: v = EnumTaskCondType.ETCT_SpecialStreetEvent; break;
				case 32: v = EnumTaskCondType.ETCT_CollectGoods; break;
				case 33: v = EnumTaskCondType.ETCT_GetGoldFromSelfFurniture; break;
				case 34: v = EnumTaskCondType.ETCT_SharePhoto; break;
				case 35: v = EnumTaskCondType.ETCT_GiveAppScore; break;
				case 36: v = EnumTaskCondType.ETCT_GameScore; break;
				case 37: v = EnumTaskCondType.ETCT_StreetFightWin; break;
				case 38: v = EnumTaskCondType.ETCT_MessageInvite; break;
				case 39: v = EnumTaskCondType.ETCT_UploadRolePhoto; break;
				case 40: v = EnumTaskCondType.ETCT_BindAccount; break;
				case 41: v = EnumTaskCondType.ETCT_DogIll; break;
				case 42: v = EnumTaskCondType.ETCT_Rob; break;
				case 43: v = EnumTaskCondType.ETCT_TaskFinish; break;
				case 44: v = EnumTaskCondType.ETCT_Marray; break;
				case 45: v = EnumTaskCondType.ETCT_MarrayTimes; break;
				case 46: v = EnumTaskCondType.ETCT_Fetation; break;
				case 47: v = EnumTaskCondType.ETCT_FetationTimes; break;
				case 48: v = EnumTaskCondType.ETCT_ClientNotify; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Only two members are encoded: ESET_Unknown as 0 and ESET_PickMoney as 1. Any other value
		/// writes nothing.
		/// </summary>
		public static void EnumStreetEventType_Write(InStream ins, EnumStreetEventType v) 
		{   
			switch ( v )
			{   
				case EnumStreetEventType.ESET_Unknown: ins.WriteInt(0); break;
				case EnumStreetEventType.ESET_PickMoney: ins.WriteInt(1); break;
			}
		}
		
		/// <summary>
		/// Accepts only 0 and 1. Any other int makes the call throw instead of returning a value.
		/// </summary>
		public static void EnumStreetEventType_Read(OutStream os, out EnumStreetEventType v) 
		{   
			switch ( os.ReadInt() )
			{   
				case 0: v = EnumStreetEventType.ESET_Unknown; break;
				case 1: v = EnumStreetEventType.ESET_PickMoney; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Writes nine drop interaction members as codes 0 through 8, with no gaps.
		/// </summary>
		public static void EnumDropInteractType_Write(InStream ins, EnumDropInteractType v) 
		{   
			switch ( v )
			{   
				case EnumDropInteractType.EDIT_Unknown: ins.WriteInt(0); break;
				case EnumDropInteractType.EDIT_Food: ins.WriteInt(1); break;
				case EnumDropInteractType.EDIT_Water: ins.WriteInt(2); break;
				case EnumDropInteractType.EDIT_Wash: ins.WriteInt(3); break;
				case EnumDropInteractType.EDIT_Caress: ins.WriteInt(4); break;
				case EnumDropInteractType.EDIT_StreetEvent: ins.WriteInt(5); break;
				case EnumDropInteractType.EDIT_TreatIllness: ins.WriteInt(6); break;
				case EnumDropInteractType.EDIT_PremierWin: ins.WriteInt(7); break;
				case EnumDropInteractType.EDIT_StreetFightWin: ins.WriteInt(8); break;
			}
		}
		
		/// <summary>
		/// Mirrors the write table. For example, 6 reads as EDIT_TreatIllness, while 9 or any
		/// negative int throws.
		/// </summary>
		public static void EnumDropInteractType_Read(OutStream os, out EnumDropInteractType v) 
		{   
			switch ( os.ReadInt() )
			{   
				case 0: v = EnumDropInteractType.EDIT_Unknown; break;
				case 1: v = EnumDropInteractType.EDIT_Food; break;
				case 2: v = EnumDropInteractType.EDIT_Water; break;
				case 3: v = EnumDropInteractType.EDIT_Wash; break;
				case 4: v = EnumDropInteractType.EDIT_Caress; break;
				case 5: v = EnumDropInteractType.EDIT_StreetEvent; break;
				case 6: v = EnumDropInteractType.EDIT_TreatIllness; break;
				case 7: v = EnumDropInteractType.EDIT_PremierWin; break;
				case 8: v = EnumDropInteractType.EDIT_StreetFightWin; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Has the same two-code shape as the street event pair: 0 for EGIT_Unknown and 1 for
		/// EGIT_SmallAnimal.
		/// </summary>
		public static void EnumGatherItemType_Write(InStream ins, EnumGatherItemType v) 
		{   
			switch ( v )
			{   
				case EnumGatherItemType.EGIT_Unknown: ins.WriteInt(0); break;
				case EnumGatherItemType.EGIT_SmallAnimal: ins.WriteInt(1); break;
			}
		}
		
		/// <summary>
		/// Accepts only 0 and 1 and throws on anything else, so the out value is set only when one
		/// of those two codes arrives.
		/// </summary>
		public static void EnumGatherItemType_Read(OutStream os, out EnumGatherItemType v) 
		{   
			switch ( os.ReadInt() )
			{   
				case 0: v = EnumGatherItemType.EGIT_Unknown; break;
				case 1: v = EnumGatherItemType.EGIT_SmallAnimal; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Writes six activity members as codes 0 through 5, in case order, with no gaps.
		/// </summary>
		public static void EnumActivityType_Write(InStream ins, EnumActivityType v) 
		{   
			switch ( v )
			{   
				case EnumActivityType.EAT_Unknown: ins.WriteInt(0); break;
				case EnumActivityType.EAT_GodOfWealth: ins.WriteInt(1); break;
				case EnumActivityType.EAT_LevelUp: ins.WriteInt(2); break;
				case EnumActivityType.EAT_DayPresent4Charge: ins.WriteInt(3); break;
				case EnumActivityType.EAT_GlobalPresent: ins.WriteInt(4); break;
				case EnumActivityType.EAT_ChargeGola: ins.WriteInt(5); break;
			}
		}
		
		/// <summary>
		/// Inverse of EnumActivityType_Write. For example, 3 reads as EAT_DayPresent4Charge, while
		/// 6 or -1 reaches the default and throws.
		/// </summary>
		public static void EnumActivityType_Read(OutStream os, out EnumActivityType v) 
		{   
			switch ( os.ReadInt() )
			{   
				case 0: v = EnumActivityType.EAT_Unknown; break;
				case 1: v = EnumActivityType.EAT_GodOfWealth; break;
				case 2: v = EnumActivityType.EAT_LevelUp; break;
				case 3: v = EnumActivityType.EAT_DayPresent4Charge; break;
				case 4: v = EnumActivityType.EAT_GlobalPresent; break;
				case 5: v = EnumActivityType.EAT_ChargeGola; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
	}
}
