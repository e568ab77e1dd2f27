/*
 * Declares the callbacks for this service's replies, each as an OK and Fail pair with errinfo
 * first on Fail. Fail callbacks echo the request's inputs, such as userdogid, garbagePos or
 * captureToolID. OK callbacks add the outcome, such as consumed cash and bones, award gold and
 * exp, or the dog's changed health and obedience.
 */
using protocol;

namespace protocol.GatherProto.ClientRequest
{
	/// <summary>
	/// Implemented by NetGather, one callback per reply of this service (收集小动物与清理垃圾);
	/// each ends with the session id of the frame it came in.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_LS2C_CollectSmallAnimalInParkFail(PtKeyValueInfo errinfo, int userdogid, int regionID, int captureToolID, byte canUseCash, int sessionID);
		/// <summary>
		/// canUseCash is echoed as a byte in both callbacks. OK adds consumedCash and consumedbones
		/// alongside the gatherItemID caught.
		/// </summary>
		void On_LS2C_CollectSmallAnimalInParkOK(int userdogid, int regionID, int captureToolID, byte canUseCash, int consumedCash, int consumedbones, int gatherItemID, int sessionID);
		void On_LS2C_GetSmallAnimalAppearInHomeFail(PtKeyValueInfo errinfo, int sessionID);
		void On_LS2C_GetSmallAnimalAppearInHomeOK(int gatherItemID, int sessionID);
		void On_LS2C_CaptureSmallAnimalInHomeFail(PtKeyValueInfo errinfo, int userdogid, int gatherItemID, int sessionID);
		void On_LS2C_CaptureSmallAnimalInHomeOK(int userdogid, int gatherItemID, int awardgold, PtCntUserGoodsList dropgoodslist, int sessionID);
		void On_LS2C_GetGarbageCleanTimeFail(PtKeyValueInfo errinfo, int sessionID);
		void On_LS2C_GetGarbageCleanTimeOK(PtKeyValueList garbageCleanTimeList, int sessionID);
		void On_LS2C_CleanGarbageFail(PtKeyValueInfo errinfo, byte garbagePos, int cleangoodsid, string cleangoodsuniqueid, int sessionID);
		void On_LS2C_CleanGarbageOK(byte garbagePos, int cleangoodsid, string cleanTime, int awardgold, int awardexp, int sessionID);
		void On_LS2C_DogFlipGarbageFail(PtKeyValueInfo errinfo, int userdogid, byte garbagePos, int sessionID);
		/// <summary>
		/// ducedHealth and currHealth are bytes, so both stay within 0 to 255. The curb reply below
		/// reports addedObedience and currObedience the same way.
		/// </summary>
		void On_LS2C_DogFlipGarbageOK(int userdogid, byte garbagePos, byte ducedHealth, byte currHealth, int sessionID);
		void On_LS2C_CurbDogFlipGarbageFail(PtKeyValueInfo errinfo, int userdogid, byte garbagePos, int sessionID);
		void On_LS2C_CurbDogFlipGarbageOK(int userdogid, byte garbagePos, byte addedObedience, byte currObedience, int sessionID);
	}
}
