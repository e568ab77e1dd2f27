/*
 * Connects the game to the WeiXin share plugin. WeiXinBehavior holds the plugin and an
 * IShareResult handler: its Share methods forward to the plugin, and its On... methods pass each
 * result to the handler without the string argument. WeiXinShareResult is the default handler. On
 * success it opens a window through UIHouse, and a successful share also reports SharePhoto to the
 * server; cancels and invite failures are only logged.
 */
using CalneTia;
using SolroTor;
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class WeiXinShareResult : IShareResult
{
    public void OnShareSuccess()
    {
        Debuger.Log("WeiXin Share success");
        UIHouse.instance.ExceptionWindowShow(CatsGameDefines.SHARE_PIC_SUCCESS, true);
        NetControl.instance.netbase.SharePhoto();
    }

    public void OnShareFail(string reason)
    {
        Debuger.Log("WeiXin Share Failed, Reason : " + reason);
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(CatsGameDefines.SHARE_PIC_FAIL, true);
        }
    }

    public void OnShareCancel()
    {
        Debuger.Log("WeiXin Share failed");
    }

    public void OnInviteSuccess()
    {
        Debuger.Log("WeiXin Invite Success");
        UIHouse.instance.ExceptionWindowShow(CatsGameDefines.SEND_NOTE_SUCCESS, true);
    }

    public void OnInviteFail(string reason)
    {
        Debuger.Log("WeiXin Invite Failed, Reason : " + reason);
    }

    public void OnInviteCancel()
    {
        Debuger.Log("WeiXin invite cancel");
    }
}

public class WeiXinBehavior : MonoBehaviour
{

    IShare mShare;
    IShareResult mShareResult;
    static WeiXinBehavior sInstance;

    public static WeiXinBehavior Instance
    {
        get
        {
            return sInstance;
        }
    }

    // Use this for initialization

    void Awake()
    {
        // Instance returns the WeiXinBehavior that woke last, and it is null until Awake runs.
        sInstance = this;
    }

    void Start()
    {
        // Packs the app ID into JSON for the plugin's Init, which also receives this GameObject's
        // name and the Unity activity.
        Dictionary<string, string> data = new Dictionary<string, string>();
        data["WeiXinAppID"] = "YOUR_WEIXIN_APP_ID";
        string json = PluginUtils.DictToJson(data);
        mShare = new WeiXinAndroidShare();
        mShare.Init(name, json, PluginUtils.UnityActivity);
        mShareResult = new WeiXinShareResult();


    }

    /// <summary>
    /// Share calls do nothing until Start has created the plugin.
    /// </summary>
    public void ShareText(string text)
    {
        if (mShare != null)
        {
            mShare.ShareText(text);
        }
    }

    public void ShareImage(string imagePath, string text)
    {
        if (mShare != null)
        {
            mShare.ShareImage(imagePath, text);
        }
    }

    public void ShareLink(string url, string title, string desc, WXSceneType type)
    {
        if (mShare != null)
        {
            // The scene is passed to the plugin as the enum's int value.
            mShare.ShareLink(url, title, desc, (int)type);
        }
    }

    /// <summary>
    /// Replaces the default handler, and passing null makes every On... callback do nothing.
    /// </summary>
    public void SetShareResult(IShareResult result)
    {
        mShareResult = result;
    }

    public void OnShareSuccess(string msg)
    {
        if (mShareResult != null)
        {
            mShareResult.OnShareSuccess();
        }
    }

    public void OnShareFail(string reason)
    {
        if (mShareResult != null)
        {
            mShareResult.OnShareFail(reason);
        }
    }

    public void OnShareCancel(string msg)
    {
        if (mShareResult != null)
        {
            mShareResult.OnShareCancel();
        }
    }
    public void OnInviteSuccess(string msg)
    {
        if (mShareResult != null)
        {
            mShareResult.OnInviteSuccess();
        }
    }

    public void OnInviteFail(string reason)
    {
        if (mShareResult != null)
        {
            mShareResult.OnInviteFail(reason);
        }
    }

    public void OnInviteCancel(string msg)
    {
        if (mShareResult != null)
        {
            mShareResult.OnInviteCancel();
        }
    }
}
