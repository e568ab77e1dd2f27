/*
 * Role record stored under "RoleInfo" plus id. Saving writes the current game time, and loading
 * fills LastRobTime only when that key exists.
 */
using UnityEngine;

public class MyNativeRoleData : MyNativeData<MyNativeRoleData>
{
    public static string DataTypeKey = "RoleInfo";
    public string LastRobTime = string.Empty;

    public override MyNativeRoleData ConvertPlayerData(MyNativeRoleData info)
    {
        if (PlayerPrefs.HasKey(DataTypeKey + info.id))
            info.LastRobTime = PlayerPrefs.GetString(DataTypeKey + info.id);

        return info;
    }
    public override string ToString()
    {
        return DataAnalysis.GetGameTime().ToString();
    }

    /// <summary>
    /// Needed because the static DataTypeKey here hides the base field, which the base
    /// GetCurDataKey would otherwise read.
    /// </summary>
    public override string GetCurDataKey()
    {
        return DataTypeKey;
    }
}
