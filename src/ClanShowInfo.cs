/*
 * Keeps one shared copy of the player's own guild data for the guild screens. The copy is created
 * on first access to instance and emptied by ResetDate.
 */
using protocol;

/// <summary>
/// 公会界面显示用的自己公会信息
/// </summary>
public class ClanShowInfo
{
    static ClanShowInfo sInstance = null;
    public static ClanShowInfo instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new ClanShowInfo();
            return sInstance;
        }
    }

    /// <summary>
    /// Null until ResetDate first runs or another caller assigns it.
    /// </summary>
    public PtGuildInfo MyGuildInfo;

    //退出公会或重新登录时清空
    public void ResetDate()
    {
        MyGuildInfo = new PtGuildInfo();
    }
}
