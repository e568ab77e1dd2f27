/*
 * Holds the game's logging wrapper and a set of debug helpers. Debuger forwards each message to
 * Unity's Debug log at the matching level. Doraemen collects debug text for an on-screen button
 * and can run a tool five seconds later. TimeMechine is such a tool: it calls a named method by
 * reflection through MagicPocketHelper and uses a static marker to report whether its call is
 * pending. AntiStaticHelper caches and instantiates prefabs from Resources.
 */
using LaserFrameWork;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏的日志输出，交给引擎的 Debug。
/// </summary>
public static class Debuger
{
    public static void Log(object message)
    {
        Debug.Log(message);
    }

    public static void LogWarning(object message)
    {
        Debug.LogWarning(message);
    }

    public static void LogError(object message)
    {
        Debug.LogError(message);
    }
}

/// <summary>
/// Scene-level debug helper that keeps the on-screen log text and schedules delayed tool calls. The
/// instance is looked up by the object name "Doraemen" only on first access.
/// </summary>
public class Doraemen : MonoBehaviour
{
    private static Doraemen sInstance;

    public static Doraemen instance
    {
        get
        {
            // While nothing is cached, every access searches the scene again, and a missing object
            // or component gives null.
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("Doraemen");
                if (go != null)
                {
              
                    sInstance = go.GetComponent<Doraemen>();
                }
            }

            return sInstance;
        }
        set
        {
            sInstance = value;
        }
    }
    public static bool IsOndestroy;
    //缓冲池
    AntiStaticHelper helper = new AntiStaticHelper();

    public UnityEngine.GameObject TestObj;

    public UnityEngine.GameObject Posi;

    public int count;

    UnityEngine.Object[] res_objs;
    Dictionary<string, int> res_dict = new Dictionary<string, int>();

    //Test
    static string ShowDeBug;
    void OnGUI()
    {
        if (UnityEngine.GUI.Button(new Rect(400, 0, 200, 400), ShowDeBug))
        {
            string text = CatsGameDefines.AccountInfoShowText;
            AddDebugLog(" %%%%%%%");
            text = text.Remove(0);
            AddDebugLog("*********");
        }
    }


    public static void AddDebugLog(string log)
    {
        // ShowDeBug starts null, and C# treats a null string as empty here, so the first call
        // yields "\n" followed by the log.
        ShowDeBug += "\n" + log;
        Debuger.LogWarning(log);
    }
    public static void ShowDebug(string str)
    {
        Debuger.LogWarning(str);
    }
    public void ShowCellInfo(int[,] cells)
    {
        string result = string.Empty;
        // Rows come first, then columns: a 2×2 grid of 1, 2, 3, 4 becomes " 1 2\n 3 4\n". This
        // replaces the shown text rather than adding to it.
        for (int i = 0; i < cells.GetLongLength(0); i++)
        {
            for (int j = 0; j < cells.GetLongLength(1); j++)
            {
                result += " " + cells[i, j];
            }
            result += "\n";
        }
        ShowDeBug = result;
    }
    public bool InvokeLater(BaseMagicPocketTool tool)
    {

        // The returned value is read now, before the tool runs; the delayed call is scheduled
        // whatever it is.
        StartCoroutine(InvokeAfterAwhile(tool));
        return tool.IsCanUse();
    }

    private void SaveDebugLog(string log)
    {
        PlayerPrefs.SetString("DebugLog", log);
    }

    private void ClearDebugLog()
    {
        // Clearing stores a single space, both on screen and under the "DebugLog" preference key.
        ShowDeBug = " ";
        SaveDebugLog(ShowDeBug);
    }
    IEnumerator InvokeAfterAwhile(BaseMagicPocketTool tool)
    {
        yield return new WaitForSeconds(5);
        tool.UseTool();
    }

}

public class AntiStaticHelper//内存池
{
    private int HeapSize;

    public Dictionary<string, Transform> PrefabDict = new Dictionary<string, Transform>();

    public void AddPrefabTransform(string resfile)
    {
        UnityEngine.Object[] objArray = Resources.LoadAll(resfile);
        for (int i = 0; i < objArray.Length; i++)
        {
            // Only GameObjects are kept, and the first asset with a given name wins; later
            // duplicates are skipped.
            if (((objArray[i] as GameObject) != null) && !PrefabDict.ContainsKey((objArray[i] as GameObject).name))
            {
                PrefabDict.Add((objArray[i] as GameObject).name, (objArray[i] as GameObject).transform);
            }
        }
    }

    public void AddPrefabToParent(GameObject parent, string path)
    {
        GameObject child = NewGameObject(path);
        if (child == null)
        {
            return;
        }
        Transform transform = child.transform;
        // The local transform is reset after parenting so the child sits at the parent's origin
        // with unit scale; the layer is copied too.
        transform.parent = parent.transform;
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;
        transform.localScale = Vector3.one;
        child.layer = parent.layer;
    }

    public GameObject NewPrefabObject(string key, string child)
    {
        // Returns a clone of a named child of the cached prefab, or null when the key or the child
        // is missing.
        if (PrefabDict.ContainsKey(key) && (PrefabDict[key].FindChild(child) != null))
        {
            return (GameObject)UnityEngine.Object.Instantiate(PrefabDict[key].FindChild(child).gameObject);
        }
        return null;
    }

    public GameObject NewGameObject(string resfile)
    {
        if (resfile == string.Empty)
        {
            return null;
        }
        return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(resfile));
    }

}
public class MagicPocketHelper//反射辅助器
{
    public static void InvokeMethod(object CurObject, string Method, object[] Params)
    {
        // Parameter types come from each argument's runtime type, so a null argument throws here.
        // The method must match those types exactly: an int argument does not find a method taking
        // long. If no method is found nothing happens, and exceptions from the call are discarded.
        Type[] paramTypes = new Type[Params.Length];
        for (int i = 0; i < paramTypes.Length; i++)
        {
            paramTypes[i] = Params[i].GetType();
        }
        System.Reflection.MethodInfo mi = CurObject.GetType().GetMethod(Method, paramTypes);
        if (mi != null)
        {
            try
            {
                mi.Invoke(CurObject, Params);
            }
            catch (Exception)
            {

            }
        }
    }
}

public class TimeMechine : BaseMagicPocketTool//时光查看器
{
    string Method;
    object CurObject;
    object[] Params;
    static string cur;//取得是否已经有实例在运行的标识符
    public TimeMechine(object CurObject, string Method, object[] Params)
    {
        this.CurObject = CurObject;
        this.Method = Method;
        this.Params = Params;
        //默认情况下,新加入的实例为当前实例，并挂入计划任务。
        if (cur != Method)
        {
            cur = Method;
        }
        else
        {
            cur = string.Empty;
        }
    }
    public override void UseTool()
    {
        MagicPocketHelper.InvokeMethod(CurObject, Method, Params);
        // Clearing cur after the call makes IsCanUse false for every instance until another is
        // created.
        cur = string.Empty;//把计划任务清空
        //基类需做操作

        base.UseTool();

    }
    public override bool IsCanUse()
    {
        return !cur.Equals(string.Empty);
    }

}

public class BaseMagicPocketTool
{
    public virtual void UseTool()
    {

    }

    public virtual bool IsCanUse()
    {
        return true;
    }
}

public class DebugTest : MonoBehaviour
{
    public static IEnumerable Power()
    {
        int counter = 0;//迭代状态位
        int result = 1;
        // The sequence yields 1, 0 and 0 as boxed ints.
        yield return result;
        yield return 0;
        yield return counter;
    }
    void OnDestroy()
    {
    }
    void OnEnable()
    {
        Debuger.Log("eeeeeeeeeeeeeeeeeeeeeeeeeeeeeee");
    }
    void OnDisable()
    {
        Debuger.Log("dddddddddddddddddddddddddddddddd");
    }
}
