/*
 * Keeps one shared, lazily created object for QQ and Qzone replies: login checks, profile and
 * friend queries, and the apply, buy and deliver steps of a goods purchase. Each method body is
 * empty, so no game data or screen changes when these replies arrive.
 */
using UnityEngine;

using protocol;
using protocol.QzoneProto;
using protocol.QzoneProto.ClientCallback;
using protocol.QzoneProto.ClientRequest;

/// <summary>
/// QQ and Qzone callbacks needed by IReceiveRequest. Every handler here ignores its reply.
/// </summary>
public class NetQzone : IReceiveRequest
{
	private static NetQzone sInstance;

	public NetQzone()
	{

	}

	/// <summary>
	/// Created on first read and never reset. The null check has no lock, so it assumes access from
	/// one thread.
	/// </summary>
	public static NetQzone instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new NetQzone();
			}
			return sInstance;
		}
	}

	#region IReceiveRequest 成员
	
	/*
	 * 验证qzone用户登陆验证请求响应
	 */
	public void On_BS2C_QzoneCheckLoginResult(string callfor, PtKeyValueInfo result, int sessionID)
	{
	}

    
	/*
	 * 查询QQ用户的个人信息,直接获取当前登录用户的信息
	 */
	public void On_BS2C_QzoneGetInfoResult(string callfor, PtKeyValueInfo result, int sessionID)
	{
	}
		
	/*
	 * 查询QQ用户的个人信息,获取指定多个openid用户的信息
	 */
	public void On_BS2C_QzoneGetMultiInfoResult(string callfor, PtKeyValueInfo result, int sessionID)
	{	
	}

	/*
	 * 获取已授权用户的好友列表--调用此接口时，需要用户已经授权（通过JS API），否则会报错
	 */
	public void On_BS2C_QzoneGetAppFriendsResult(string callfor, PtKeyValueInfo result, int sessionID)
	{
	}

	/*
	 * 校验一个Openid是否是已授权用户的好友
	 */
	public void On_BS2C_QzoneCheckIsFriendResult(string callfor, string fopenid, PtKeyValueInfo result, int sessionID)
	{
	}
    #endregion

	/*
	 * 校验登陆用户是否串门用户的好友
	 */
	public void On_DS2C_QzoneIsFriendResult(PtKeyValueInfo result, string token, string uri,  int sessionID)
	{		
	}

    #region IReceiveRequest

    /// <summary>
    /// The purchase replies below take mall, goods and count values plus a token or an error, but
    /// read none of them, so a failed purchase shows no message from here.
    /// </summary>
    public void On_LS2C_QzoneBuyGoodsFail(PtKeyValueInfo errinfo, int mallid, int goodsid, int buynum, int sessionID)
    {
    }

    public void On_LS2C_QzoneBuyGoodsOK(int mallid, int goodsid, int buynum, PtKeyValueInfo result, string token, string url_params, int sessionID)
    {
    }

    public void On_BS2C_DorsatixGetTokenResult(string callfor, string facebookUid, PtKeyValueInfo result, int token, int sessionID)
    {

    }
    
    public void On_LS2C_QzoneBuyGoodsApplyFail(PtKeyValueInfo errinfo, int mallid, int goodsid, int buynum, int sessionID)
    {
    }

    public void On_LS2C_QzoneBuyGoodsApplyOK(int mallid, int goodsid, int buynum, PtKeyValueInfo result, string token, string url_params, int sessionID)
    {

    }

    public void On_LS2C_NotifyQzoneBuyGoodsDeliver(string token, string billno, string payitem, int amt, int goodsid, int buynum, int sessionID)
    {
    }

    #endregion

}
