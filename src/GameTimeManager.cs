/*
 * A singleton created on first use that exposes the device clock; each read of Local_Time returns
 * a fresh DateTime.Now.
 */
using System;

/// <summary>
/// 游戏里用的当前时间
/// </summary>
public class GameTimeManager
{
    static GameTimeManager sInstance = null;
    public static GameTimeManager instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new GameTimeManager();
            return sInstance;
        }
    }

    //本机时间
    public DateTime Local_Time
    {
        get { return DateTime.Now; }
    }
}
