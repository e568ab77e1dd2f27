/*
 * A lazily created singleton that stores PlayerPrefs values per player by prefixing each EPrefs
 * key with the current user ID. It offers typed getters and setters for int, bool and string
 * values.
 */
using UnityEngine;
using SolroTor;
using SolroTor.Widget;

public class PrefsManager
{
    public enum EPrefs
    {
        JoyingVideoClickTime,//记录Joying视频查看时间的
        TapjoyScore,//保存Tapjoy积分时使用的
        UnityAdsClickTime,//记录UnityAds视频查看时间的
    }
    private static PrefsManager mInstance;


    private int PREF_BOOL_FALSE = 0;
    private int PREF_BOOL_TRUE = 1;

    public static PrefsManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new PrefsManager();
            }
            return mInstance;
        }
    }

	
	/// <summary>
	/// Builds keys such as "42_UnityAdsClickTime" for user 42, so GameData.instance.RoleInfo must
	/// be loaded before any read or write.
	/// </summary>
	private string GetKeyWithPrefsEnum(EPrefs pref)
	{
        return string.Format("{0}_{1}", GameData.instance.RoleInfo.UserID, pref.ToString());
    }

    public void SetPlayerPrefsInInt(EPrefs pref, int value)
    {
        PlayerPrefs.SetInt(GetKeyWithPrefsEnum(pref), value);
    }

    public int GetPlayerPrefsInInt(EPrefs pref, int defaultValue = 0)
    {
        return PlayerPrefs.GetInt(GetKeyWithPrefsEnum(pref), defaultValue);        
    }

    public void SetPlayerPrefsInBool(EPrefs pref, bool value)
    {
        PlayerPrefs.SetInt(GetKeyWithPrefsEnum(pref), value ? PREF_BOOL_TRUE : PREF_BOOL_FALSE);       
    }

    /// <summary>
    /// Bools are stored as the int 1 or 0. Any stored int other than 1 reads as false, and the
    /// default is converted the same way.
    /// </summary>
    public bool GetPlayerPrefsInBool(EPrefs pref, bool defaultValue = false)
    {
        return PlayerPrefs.GetInt(GetKeyWithPrefsEnum(pref), defaultValue ? PREF_BOOL_TRUE : PREF_BOOL_FALSE) == PREF_BOOL_TRUE;       
    }

    public void SetPlayerPrefsInString(EPrefs pref, string value)
    {
        PlayerPrefs.SetString(GetKeyWithPrefsEnum(pref), value);
    }

    public string GetPlayerPrefsInString(EPrefs pref, string defaultValue = "")
    {
        return PlayerPrefs.GetString(GetKeyWithPrefsEnum(pref), defaultValue);
    }
   
}
