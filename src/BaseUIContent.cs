using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 内容界面基类. Each content registers under its object's name in Awake; SelectOne shows one by
/// name with its data ("mood"), and hides the other shown contents that share its parent, so tabs
/// in a window and windows in a frame replace each other.
/// </summary>
public class BaseUIContent : MonoBehaviour
{
    static Dictionary<string, BaseUIContent> contents = new Dictionary<string, BaseUIContent>();
    static BaseUIContent lastUI;

    // data of the last SelectOne
    public static object mooddata;

    // 是否正在显示; set by SelectOne and Hide, not by Show
    public bool IsON;

    protected virtual void Awake()
    {
        contents[name] = this;
    }

    // 没有被选中的内容开始时隐藏
    protected virtual void Start()
    {
        if (!IsON)
        {
            gameObject.SetActive(false);
        }
    }

    public virtual void Show(object mood)
    {
    }

    public virtual void Hide(object mood)
    {
        IsON = false;
        gameObject.SetActive(false);
    }

    public static void SelectOne(string name)
    {
        SelectOne(name, null);
    }

    /// <summary>
    /// A name with no content in the scene is ignored.
    /// </summary>
    public static void SelectOne(string name, object mood)
    {
        BaseUIContent content;
        if (!contents.TryGetValue(name, out content) || content == null)
        {
            Debug.LogWarning("no ui content " + name);
            return;
        }
        foreach (BaseUIContent other in new List<BaseUIContent>(contents.Values))
        {
            if (other != null && other != content && other.IsON && other.transform.parent == content.transform.parent)
            {
                other.Hide(null);
            }
        }
        mooddata = mood;
        lastUI = content;
        content.gameObject.SetActive(true);
        content.IsON = true;
        content.Show(mood);
    }

    // 关闭最后选中的内容
    public static void CloseLastUI()
    {
        if (lastUI != null && lastUI.IsON)
        {
            lastUI.Hide(null);
        }
        lastUI = null;
    }
}
