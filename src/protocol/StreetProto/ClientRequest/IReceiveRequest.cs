/*
 * Declares this service's callbacks, most of them in Fail/OK pairs, for street lodgers and events,
 * LBS addresses and positions, and street fights. Each Fail starts with errinfo. After errinfo, a
 * Fail's parameters are the first ones of its OK, except for AskStreetFight's dstUserID.
 * GetSomeStreetDogResult and StreetFightOverOK have no Fail partner.
 */
using protocol;

namespace protocol.StreetProto.ClientRequest
{
	/// <summary>
	/// Implemented by NetStreet, one callback per reply of this service (街道、LBS探索与街战);
	/// each ends with the session id of the frame it came in.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_MS2C_GetStreetLodgerListFail(PtKeyValueInfo errinfo, int startHouseNo, byte runway, int sessionID);
		void On_MS2C_GetStreetLodgerListOK(int startHouseNo, byte runway, PtCntStreetLodgerList streetLodgerList, int sessionID);
		/// <summary>
		/// A single result with no errinfo, and neednum is given beside the list.
		/// </summary>
		void On_MS2C_GetSomeStreetDogResult(byte neednum, PtCntStreetDogList streetdoglist, int sessionID);
		void On_LS2C_RefreshStreetEventFail(PtKeyValueInfo errinfo, int startHouseNo, int endHouseNo, int sessionID);
		void On_LS2C_RefreshStreetEventOK(int startHouseNo, int endHouseNo, PtCntStreetEventList streeteventlist, int sessionID);
		void On_LS2C_TriggerStreetEventFail(PtKeyValueInfo errinfo, int userdogid, int houseno, int eventid, byte canUseCash, int sessionID);
		/// <summary>
		/// OK repeats the four trigger parameters, then adds consumed cash and bones, the maturity,
		/// gold and exp awards, and the dropped goods.
		/// </summary>
		void On_LS2C_TriggerStreetEventOK(int userdogid, int houseno, int eventid, byte canUseCash, int consumedCash, int consumedbones, int awardmaturity, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID);
		void On_LS2C_AwardForDogInteractOnStreetFail(PtKeyValueInfo errinfo, int userdogid, int awardgold, int awardexp, int sessionID);
		/// <summary>
		/// OK carries only what its Fail has, minus errinfo: the dog id and the awarded gold and
		/// exp.
		/// </summary>
		void On_LS2C_AwardForDogInteractOnStreetOK(int userdogid, int awardgold, int awardexp, int sessionID);
		void On_MS2C_ViewLbsPosLordInfoFail(PtKeyValueInfo errinfo, string lbsPosXY, string lbsPosName, int sessionID);
		void On_MS2C_ViewLbsPosLordInfoOK(string lbsPosXY, string lbsPosName, PtCntUserRoleInfo lordUserRole, PtCntUserDogInfo lordUserDog, int sessionID);
		void On_MS2C_TakeLbsPosManorIncomeFail(PtKeyValueInfo errinfo, string lbsPosXY, string lbsPosName, int sessionID);
		/// <summary>
		/// Both income times come as strings.
		/// </summary>
		void On_MS2C_TakeLbsPosManorIncomeOK(string lbsPosXY, string lbsPosName, int takedGold, string lastTakeIncomeTime, string nextTakeIncomeTime, int sessionID);
		void On_MS2C_GetLbsAddrExploredNumListFail(PtKeyValueInfo errinfo, int sessionID);
		void On_MS2C_GetLbsAddrExploredNumListOK(PtIntKeyValueList lbsAddrExploredNumList, int sessionID);
		void On_MS2C_GetLbsAddrExploreListFail(PtKeyValueInfo errinfo, string continent, string country, string city, byte pageno, int sessionID);
		/// <summary>
		/// Fail and OK both carry the continent, country, city and byte pageno of the requested
		/// list.
		/// </summary>
		void On_MS2C_GetLbsAddrExploreListOK(string continent, string country, string city, byte pageno, PtCntLbsAddrExploreList lbsAddrExploreList, int sessionID);
		void On_MS2C_GetMyLbsAddrExploreListFail(PtKeyValueInfo errinfo, int sessionID);
		void On_MS2C_GetMyLbsAddrExploreListOK(PtCntLbsAddrExploreList myLbsAddrExploreList, int sessionID);
		void On_MS2C_GetLbsAddrLordInfoFail(PtKeyValueInfo errinfo, int lbsAddrID, int sessionID);
		void On_MS2C_GetLbsAddrLordInfoOK(int lbsAddrID, PtCntUserRoleInfo lordUserRole, PtCntUserDogInfo lordUserDog, int sessionID);
		void On_LS2C_GetLeftLbsAddrExploreTimesFail(PtKeyValueInfo errinfo, int sessionID);
		void On_LS2C_GetLeftLbsAddrExploreTimesOK(byte leftLbsAddrExploreTimes, int sessionID);
		void On_MS2C_LbsAddrExploreFail(PtKeyValueInfo errinfo, int lbsAddrID, int userdogid, byte canUseCash, int sessionID);
		/// <summary>
		/// OK repeats lbsAddrID, userdogid and canUseCash, then gives the explore times consumed
		/// and left, the cash and bones consumed, the gold awarded, the dropped goods, exploredNum
		/// and c_LbsPosLevel.
		/// </summary>
		void On_MS2C_LbsAddrExploreOK(int lbsAddrID, int userdogid, byte canUseCash, byte consumedLbsAddrExploreTimes, byte leftLbsAddrExploreTimes, int consumedCash, int consumedbones, int awardgold, PtCntUserGoodsList dropgoodslist, int exploredNum, byte c_LbsPosLevel, int sessionID);
		void On_LS2C_AskStreetFightFail(PtKeyValueInfo errinfo, int dstUserID, int sessionID);
		/// <summary>
		/// OK does not carry dstUserID back, and srcUserDogList is a PtIntList while dstUserDogList
		/// is a PtCntUserDogList.
		/// </summary>
		void On_LS2C_AskStreetFightOK(PtIntList srcUserDogList, PtCntUserRoleInfo dstUserRole, PtCntUserDogList dstUserDogList, long premierID, int sessionID);
		/// <summary>
		/// Takes a long premierID of the same name and type as AskStreetFightOK's. Maturity awards
		/// come as a PtIntKeyValueList, unlike TriggerStreetEventOK's single awardmaturity int.
		/// </summary>
		void On_LS2C_StreetFightOverOK(long premierID, byte premierResult, byte fightEvaluate, int luckyDrawGroupID, int awardScore, PtIntKeyValueList awardmaturitylist, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID);
		void On_LS2C_LuckyDrawFail(PtKeyValueInfo errinfo, int groupID, int sessionID);
		/// <summary>
		/// OK repeats groupID and gives drawedid, awardItemID and awardNum.
		/// </summary>
		void On_LS2C_LuckyDrawOK(int groupID, int drawedid, int awardItemID, int awardNum, int sessionID);
	}
}
