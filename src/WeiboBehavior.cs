/*
 * Wires the game to the Weibo share plugin. WeiboBehavior owns the plugin and a replaceable
 * IShareResult handler, forwards share requests to the plugin, and routes each On... result to the
 * handler while dropping its string argument. WeiboShareResult, the default handler, opens a
 * UIHouse window on share success, share failure and invite success, and on share success it also
 * reports SharePhoto to the server. Cancels and invite failures are only logged.
 */
using UnityEngine;
using CalneTia;
using protocol;
using System.Collections.Generic;

public class WeiboShareResult : IShareResult
{
    public void OnShareSuccess()
    {
        Debuger.Log("Weibo Share success");
        UIHouse.instance.ExceptionWindowShow(CatsGameDefines.SHARE_PIC_SUCCESS, true);
        NetControl.instance.netbase.SharePhoto();
    }

    public void OnShareFail(string reason)
    {
        Debuger.Log("Weibo Share Failed, Reason : " + reason);
        UIHouse.instance.ExceptionWindowShow(CatsGameDefines.SHARE_PIC_FAIL, true);
    }

    public void OnShareCancel()
    {
        Debuger.Log("Weibo Share Cancel");
    }

    public void OnInviteSuccess()
    {
        Debuger.Log("Weibo Invite success");
        UIHouse.instance.ExceptionWindowShow(CatsGameDefines.SEND_NOTE_SUCCESS, true);
    }

    public void OnInviteFail(string reason)
    {
        Debuger.Log("Weibo Invite Failed, Reason: " + reason);
    }

    public void OnInviteCancel()
    {
        Debuger.Log("Weibo Invite Cancel");
    }
}

public class WeiboBehavior : MonoBehaviour
{
    IShare mShare;
    IShareResult mShareResult;
    static WeiboBehavior sInstance;

    public static WeiboBehavior Instance
    {
        get
        {
            return sInstance;
        }
    }

    // Use this for initialization

    void Awake()
    {
        // Keeps the most recently awakened instance, so Instance returns null before any Awake has
        // run.
        sInstance = this;
    }

    void Start()
    {
        // The config for the plugin's Init holds the app key and a redirect address and is
        // serialized to JSON. Init also receives this GameObject's name and the Unity activity.
        Dictionary<string, string> data = new Dictionary<string, string>();
        data["WeiboAppKey"] = "YOUR_WEIBO_APP_KEY";
        data["WeiboRedirectUrl"] = "http://share-redirect.example/callback";

        string json = PluginUtils.DictToJson(data);
        mShare = new WeiboAndroidShare();
        mShare.Init(name, json, PluginUtils.UnityActivity);
        mShareResult = new WeiboShareResult();
    }

    /// <summary>
    /// Does nothing until Start has created the plugin, and the same holds for ShareImage and
    /// ShareLink.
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

    /// <summary>
    /// Unlike WeiXinBehavior, type is a raw int (0 when left out) and is passed through unchanged.
    /// </summary>
    public void ShareLink(string url, string title, string desc, int type = 0)
    {
        if (mShare != null)
        {
            mShare.ShareLink(url, title, desc, type);
        }
    }

    /// <summary>
    /// Swaps the handler that all six callbacks use, and null turns every callback into a no-op.
    /// </summary>
    public void SetShareResult(IShareResult result)
    {
        mShareResult = result;
    }

    /// <summary>
    /// The msg argument is not passed on, so handlers receive no details of the result.
    /// </summary>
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
