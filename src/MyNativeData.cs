/*
 * Base for per-id records kept in PlayerPrefs, where the key is GetCurDataKey() followed by id and
 * the value is ToString(). Subclasses override ConvertPlayerData to load a record, because the
 * base version returns default(T).
 */
using UnityEngine;

public class MyNativeData<T> where T : MyNativeData<T> 
{
    public int id;
    public static string DataTypeKey=string.Empty;
    public T GetPlayerData(T info)
    {
        return info.ConvertPlayerData(info);
    }
  
    public virtual void SetPlayerData(T info) 
    {
        // With key "RoleInfo" and id 5, this writes under "RoleInfo5".
        PlayerPrefs.SetString(info.GetCurDataKey() + info.id, info.ToString());
    }

    public virtual string GetCurDataKey()
    {
        return DataTypeKey;
    }

    public virtual T ConvertPlayerData(T info) 
    {
        return default(T);
    }
    public override string ToString()
    {
        return base.ToString();
    }
}
