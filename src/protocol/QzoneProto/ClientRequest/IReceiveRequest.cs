/*
 * Declares the callbacks that hand this service's replies to the implementing class. Every
 * callback but the deliver notice carries a PtKeyValueInfo, and each BS2C one starts with a
 * callfor string. Buy and buy-apply callbacks share parameter lists: Fail has errinfo, mallid,
 * goodsid and buynum, while OK swaps errinfo for result and adds token and url_params.
 */
using protocol;

namespace protocol.QzoneProto.ClientRequest
{
	/// <summary>
	/// Implemented by NetQzone, one callback per reply of this service (QQ空间登录、好友与购买);
	/// each ends with the session id of the frame it came in.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_BS2C_QzoneCheckLoginResult(string callfor, PtKeyValueInfo result, int sessionID);
		void On_BS2C_QzoneGetInfoResult(string callfor, PtKeyValueInfo result, int sessionID);
		void On_BS2C_QzoneGetMultiInfoResult(string callfor, PtKeyValueInfo result, int sessionID);
		void On_BS2C_QzoneGetAppFriendsResult(string callfor, PtKeyValueInfo result, int sessionID);
		void On_BS2C_QzoneCheckIsFriendResult(string callfor, string fopenid, PtKeyValueInfo result, int sessionID);
		void On_DS2C_QzoneIsFriendResult(PtKeyValueInfo result, string token, string uri, int sessionID);
		void On_LS2C_QzoneBuyGoodsFail(PtKeyValueInfo errinfo, int mallid, int goodsid, int buynum, int sessionID);
		void On_LS2C_QzoneBuyGoodsOK(int mallid, int goodsid, int buynum, PtKeyValueInfo result, string token, string url_params, int sessionID);
		/// <summary>
		/// Here token is an int, while the buy and IsFriend callbacks take a string token.
		/// </summary>
		void On_BS2C_DorsatixGetTokenResult(string callfor, string facebookUid, PtKeyValueInfo result, int token, int sessionID);
		void On_LS2C_QzoneBuyGoodsApplyFail(PtKeyValueInfo errinfo, int mallid, int goodsid, int buynum, int sessionID);
		void On_LS2C_QzoneBuyGoodsApplyOK(int mallid, int goodsid, int buynum, PtKeyValueInfo result, string token, string url_params, int sessionID);
		/// <summary>
		/// Unlike the other buy callbacks, it carries no mallid and no PtKeyValueInfo, but adds
		/// billno, payitem and amt.
		/// </summary>
		void On_LS2C_NotifyQzoneBuyGoodsDeliver(string token, string billno, string payitem, int amt, int goodsid, int buynum, int sessionID);
	}
}
