/*
 * Loads avatar textures in coroutines, applies each one to a list of sprites and groups the
 * coroutines under apply ids. A screen calls GetApplyEnumeratorID once and passes that id to every
 * ApplyPhoto. When the screen closes it calls OverTheEnumerator, which stops whatever is still
 * loading and forgets the id.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 加载玩家头像到界面的图片上。每批加载有一个申请ID，界面关闭时用 OverTheEnumerator 停掉这一批。
/// 头像是本地保存的照片（persistentDataPath 下的 Icon 路径），没有时按性别用默认头像。
/// </summary>
public class LoadPhotoManager : MonoBehaviour
{
    public static LoadPhotoManager instance;

    int mLastApplyID = 0;
    //申请ID -> 正在进行的加载
    Dictionary<int, List<IEnumerator>> mApplyDict = new Dictionary<int, List<IEnumerator>>();

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public int GetApplyEnumeratorID()
    {
        // Ids start at 1 and only grow, so an id that was stopped is never handed out again.
        ++mLastApplyID;
        mApplyDict[mLastApplyID] = new List<IEnumerator>();
        return mLastApplyID;
    }

    //停止这个申请ID下的所有加载
    public void OverTheEnumerator(int applyid)
    {
        List<IEnumerator> list;
        if (!mApplyDict.TryGetValue(applyid, out list))
            return;
        foreach (IEnumerator e in list)
        {
            StopCoroutine(e);
        }
        mApplyDict.Remove(applyid);
    }

    //gender 1 男，其他女
    public void ApplyPhoto(int applyid, string icon, List<SimpleSprite> sprites, int width, int height, int gender)
    {
        List<IEnumerator> list;
        // An id that was never issued, or was already stopped, gets a new list, so the load still
        // runs and can be stopped later under that id.
        if (!mApplyDict.TryGetValue(applyid, out list))
        {
            list = new List<IEnumerator>();
            mApplyDict[applyid] = list;
        }
        IEnumerator e = LoadPhoto(icon, sprites, width, height, gender);
        list.Add(e);
        // The same enumerator object is stored and started, which is what lets StopCoroutine(e)
        // stop it later.
        StartCoroutine(e);
    }

    IEnumerator LoadPhoto(string icon, List<SimpleSprite> sprites, int width, int height, int gender)
    {
        Texture2D tex = null;
        if (!string.IsNullOrEmpty(icon))
        {
            WWW www = new WWW("file:///" + Application.persistentDataPath + "/" + icon);
            yield return www;
            // A failed read, such as a missing file, leaves tex null, so the default picture for
            // the gender is used instead.
            if (www.error == null)
                tex = www.texture;
        }
        if (tex == null)
            tex = (Texture2D)Resources.Load(gender == 1 ? "Image/Player/player_boy" : "Image/Player/player_girl");
        // If even the default texture cannot be loaded, the sprites are left as they were.
        if (tex == null)
            yield break;

        foreach (SimpleSprite sprite in sprites)
        {
            if (sprite == null)
                continue;
            sprite.SetTexture(tex);
            sprite.Setup(width, height, new Vector2(tex.width, tex.height), new Vector2(tex.width, tex.height));
        }
    }
}
