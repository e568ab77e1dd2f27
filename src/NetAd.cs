/*
 * Handles the ad-list result of the AdProto client request interface through one lazily created
 * shared instance; the handler only logs how many ads arrived.
 */
using System;
using System.Linq;
using protocol;

public class NetAd : protocol.AdProto.ClientRequest.IReceiveRequest
{
    private static NetAd sInstance;
    private static readonly object lockHelper = new object();

    /// <summary>
    /// Private, so the instance property is the only way to get an object.
    /// </summary>
    private NetAd()
    {
    }

    /// <summary>
    /// Double-checked locking, so only one thread creates the instance.
    /// </summary>
    public static NetAd instance
    {
        get
        {
            if (sInstance == null)
            {
                lock (lockHelper)
                {
                    if (sInstance == null)
                    {
                        sInstance = new NetAd();
                    }
                }
            }
            return sInstance;
        }
    }

    //可写协议实现函数
    //这是全局可调用的逻辑代码在这里实现
    //----------------------------------------------------
    public void On_ADS2C_GetAdListResult(String adProvider, Byte sendord, Byte sendover, PtAdList adlist, Int32 sessionID)
    {
        // adlist must not be null here, since Count is read directly.
        Debuger.Log("On_ADS2C_GetAdListResult Count : " + adlist.Count);
    }
}
