/*
 * Declares the reply callbacks for the dog marriage, breeding and baby-dog service. Most requests
 * have a Fail/OK pair, and Notify callbacks arrive without a paired failure. Each Fail callback
 * takes a PtKeyValueInfo error record first, then repeats the identifying arguments its OK twin
 * carries. Changing or reordering any parameter changes the contract every implementer must match.
 */
using protocol;

namespace protocol.MarryProto.ClientRequest
{
	/// <summary>
	/// Implemented by NetMarry, one callback per reply of this service (狗狗婚恋、配种与宝宝狗);
	/// each ends with the session id of the frame it came in.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_LS2C_DogMakeProposalFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int sessionID);
		void On_LS2C_DogMakeProposalOK(int myuserdogid, int targetuserid, int targetuserdogid, int sessionID);
		void On_LS2C_AuditMakeProposalFail(PtKeyValueInfo errinfo, int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult, int sessionID);
		void On_LS2C_AuditMakeProposalOK(int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult, int sessionID);
		/// <summary>
		/// Carries the mate's full PtCntUserDogInfo, whereas the break-marriage notification passes
		/// only the mate's ids and names.
		/// </summary>
		void On_LS2C_NotifyDogMarried(int myuserdogid, int mateuserid, PtCntUserDogInfo mateuserdog, byte marriedfor, int sessionID);
		void On_LS2C_GetMateInfoFail(PtKeyValueInfo errinfo, int myuserdogid, int sessionID);
		void On_LS2C_GetMateInfoOK(int myuserdogid, PtCntUserDogInfo mateUserDog, int sessionID);
		void On_LS2C_GetOthersDogInfoFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, string forwhat, int sessionID);
		void On_LS2C_GetOthersDogInfoOK(int targetuserid, int targetuserdogid, string forwhat, PtCntUserDogInfo targetUserDog, int sessionID);
		void On_LS2C_DogBreakMarriageFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int sessionID);
		void On_LS2C_NotifyDogBreakMarriage(int myuserdogid, int mateuserid, string materolename, int mateuserdogid, string matedognickname, int sessionID);
		void On_LS2C_DogBreakMarriageOK(int myuserdogid, int targetuserid, int targetuserdogid, int sessionID);
		/// <summary>
		/// Shares fetationresult and copulationTimesDayLimit, both bytes, with DogCopulationOK.
		/// That reply also reports the philtre goods, consumedCash and fetationlosstimes.
		/// </summary>
		void On_LS2C_NotifyDogCopulation(int myuserdogid, int mateuserid, string materolename, int mateuserdogid, string matedognickname, byte fetationresult, byte copulationTimesDayLimit, int sessionID);
		void On_LS2C_DogCopulationOK(int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, byte canusecash, int consumedCash, byte fetationresult, int fetationlosstimes, byte copulationTimesDayLimit, int sessionID);
		/// <summary>
		/// Echoes philtregoodsid and canusecash from the request, but carries none of the outcome
		/// fields of the OK reply.
		/// </summary>
		void On_LS2C_DogCopulationFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, byte canusecash, int sessionID);
		void On_LS2C_NotifyDogAbortion(int myuserdogid, int sessionID);
		void On_LS2C_NotifyDogChildBirth(int myuserdogid, byte getbabydog, int sessionID);
		/// <summary>
		/// Receives only the PtUserBabyDogInfo record, with no user dog id beside it.
		/// </summary>
		void On_MS2C_NotifyBabyDogMiss(PtUserBabyDogInfo missbabydog, int sessionID);
		void On_MS2C_TakeInBabyDogFail(PtKeyValueInfo errinfo, long babyDogID, int sessionID);
		/// <summary>
		/// Ends with the same three values as ExchangeBabyDogOK: the resulting user dog, the
		/// onceHasDogBreeds string and the C_HasDogTitle short.
		/// </summary>
		void On_MS2C_TakeInBabyDogOK(long babyDogID, PtCntUserDogInfo userdog, string onceHasDogBreeds, short C_HasDogTitle, int sessionID);
		void On_LS2C_DogMedicineAbortionFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int medicinegoodsid, int sessionID);
		void On_LS2C_DogMedicineAbortionOK(int myuserdogid, int targetuserid, int targetuserdogid, int medicinegoodsid, int sessionID);
		/// <summary>
		/// Has no Fail counterpart. The hasbabydog byte and the PtUserBabyDogList always arrive
		/// together.
		/// </summary>
		void On_MS2C_GetBabyDogResult(byte hasbabydog, PtUserBabyDogList babydoglist, int sessionID);
		void On_MS2C_TakeInDogSoulFail(PtKeyValueInfo errinfo, long babyDogID, int sessionID);
		void On_MS2C_TakeInDogSoulOK(long babyDogID, int addDogSoul, int sessionID);
		void On_MS2C_ExchangeDogSoulFail(PtKeyValueInfo errinfo, string exchangeCode, int sessionID);
		void On_MS2C_ExchangeDogSoulOK(string exchangeCode, int addDogSoul, int sessionID);
		/// <summary>
		/// canUseHgdtCard comes back on both outcomes. Only the OK reply says which card was used
		/// and how many.
		/// </summary>
		void On_MS2C_ExchangeBabyDogFail(PtKeyValueInfo errinfo, string exchangeCode, byte canUseHgdtCard, int sessionID);
		void On_MS2C_ExchangeBabyDogOK(string exchangeCode, byte canUseHgdtCard, int usedHgdtCardID, int usedHgdtCardNum, PtCntUserDogInfo userdog, string onceHasDogBreeds, short C_HasDogTitle, int sessionID);
	}
}
