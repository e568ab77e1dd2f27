/*
 * Lazy singleton over PlayerPrefs. Instance members key values by PlayerId, so PlayerId must be
 * set before they are used. The static server choice is stored under one fixed key for all
 * players.
 */
using System.Text;
using UnityEngine;

public class NativeDataManager
{
    static NativeDataManager sInstance = null;
    public static NativeDataManager instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NativeDataManager();
            }
            return sInstance;
        }
    }
    public int PlayerId;
    public string LastRobTime
    {
        get 
        {
            // Same key MyNativeRoleData writes, so this reads the time that record last saved for
            // this player.
            if (PlayerPrefs.HasKey("RoleInfo" + PlayerId))
                return PlayerPrefs.GetString("RoleInfo" + PlayerId);
            return string.Empty;
        }
    }
    /// <summary>
    /// dogfight order
    /// </summary>
    public int GetDogFightOrder(int dogid)
    {
        // With PlayerId 7 and dogid 3, the key is "7DogFightOrder3". An unset order reads as 100.
        if(PlayerPrefs.HasKey(PlayerId+"DogFightOrder"+dogid))
        {
            return PlayerPrefs.GetInt(PlayerId + "DogFightOrder" + dogid);
        }
        return 100;
    }
    public void SetDogFightOrder(int dogid,int order)
    {
        PlayerPrefs.SetInt(PlayerId + "DogFightOrder" + dogid, order);
    }


    #region static info
    public static string TypeGetServerChoice()
    {
        if (PlayerPrefs.HasKey("ServerChoice"))
        {
            return PlayerPrefs.GetString("ServerChoice");
        }
        // Empty when never set, so no parsed server name can match it unless a server field is
        // itself empty.
        return string.Empty;
    }
    public static void SetServerChoice(string server)
    {
        PlayerPrefs.SetString("ServerChoice", server);        
    }
    #endregion
}
