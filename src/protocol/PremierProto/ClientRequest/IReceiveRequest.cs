using protocol;

namespace protocol.PremierProto.ClientRequest
{
	/// <summary>
	/// Implemented by NetPremier, one callback per reply of this service (争霸与抢夺);
	/// each ends with the session id of the frame it came in.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_LS2C_AskPremierFail(PtKeyValueInfo errinfo, int dstUserID, int sessionID);
		void On_LS2C_AskPremierOK(PtIntList srcUserDogList, PtCntUserRoleInfo dstUserRole, PtCntUserDogList dstUserDogList, long premierID, int sessionID);
		void On_FS2C_PremierOverFail(PtKeyValueInfo errinfo, long premierID, byte premierResult, byte fightEvaluate, int sessionID);
		void On_LS2C_PremierOverOK(long premierID, byte premierResult, byte fightEvaluate, PtIntKeyValueList awardmaturitylist, int awardgold, int awardexp, int changedpremiercup, PtCntUserGoodsList dropgoodslist, int sessionID);
		void On_LS2C_AskRobFail(PtKeyValueInfo errinfo, int dstUserID, int sessionID);
		void On_LS2C_AskRobOK(PtIntList srcUserDogList, PtCntUserRoleInfo dstUserRole, PtCntUserDogList dstUserDogList, long premierID, int consumedGold, string protectEndTime, int sessionID);
		void On_LS2C_RobOverOK(long premierID, byte premierResult, byte fightEvaluate, int getGoldBag, int sessionID);
	}
}
