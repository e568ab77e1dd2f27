/*
 * Stores game logs from the server, one MessageInfo per log type, each created on first use. Paged
 * replies refill a type starting from page 1, and single new logs are appended. The relationship
 * type is bound at construction to the public mate_message, so both paths fill that same object.
 */
using System.Collections.Generic;
using protocol;

/// <summary>
/// 消息（游戏日志）：服务器按类型分页发来的日志和新增的日志，按类型分开存放。
/// 婚恋类（EGLT_RelationShip：求婚、离婚、交配、生宝宝…）在 mate_message。
/// </summary>
public class ClientMessageManager
{
    //一类消息：编号 -> 日志，编号按收到的先后
    public class MessageInfo
    {
        public Dictionary<int, PtCntUserGameLogInfo> message_list = new Dictionary<int, PtCntUserGameLogInfo>();
        int mNextID;

        public void Clear()
        {
            message_list.Clear();
            mNextID = 0;
        }

        public void Add(PtCntUserGameLogInfo log)
        {
            // Keys come from mNextID, so they run 0, 1, 2… in arrival order and restart at 0 after
            // Clear. The same log sent twice is stored twice under two keys.
            message_list.Add(mNextID++, log);
        }
    }

    static ClientMessageManager sInstance = null;
    public static ClientMessageManager instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new ClientMessageManager();
            return sInstance;
        }
    }

    public MessageInfo mate_message = new MessageInfo();
    Dictionary<EnumGameLogType, MessageInfo> mMessages = new Dictionary<EnumGameLogType, MessageInfo>();

    /// <summary>
    /// The constructor is private, so instance is the only way to get a ClientMessageManager.
    /// </summary>
    ClientMessageManager()
    {
        mMessages[EnumGameLogType.EGLT_RelationShip] = mate_message;
    }

    MessageInfo GetMessage(EnumGameLogType logtype)
    {
        MessageInfo message;
        if (!mMessages.TryGetValue(logtype, out message))
        {
            message = new MessageInfo();
            mMessages[logtype] = message;
        }
        return message;
    }

    //一页日志；页号从 1 开始，第 1 页先清掉这一类原来的
    public void GetMyGameLogList(EnumGameLogType logtype, byte pageno, byte totalpage, PtCntUserGameLogList gameloglist, int sessionID)
    {
        MessageInfo message = GetMessage(logtype);
        // Later pages are appended to what is already there. A page 2 that arrives before page 1
        // is wiped when page 1 clears the type.
        if (pageno == 1)
            message.Clear();
        foreach (PtCntUserGameLogInfo log in gameloglist)
        {
            message.Add(log);
        }
    }

    //服务器新加的一条日志
    public void AddMyGameLog(PtCntUserGameLogInfo gamelog)
    {
        GetMessage(gamelog.LogType).Add(gamelog);
    }
}
