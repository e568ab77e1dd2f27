/*
 * Keeps one TCP link to the game server and carries it from policy fetch through version check and
 * login to the game. A background thread connects and queues incoming frames; update() runs on the
 * frame loop, sends the version check and dispatches the queued frames. checkUpdate() turns a
 * dropped link into the flags the screens read. m_Client acts as the current-connection token:
 * Destroy() replaces it, and the reader thread compares against it to stop quietly instead of
 * reporting a drop.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using protocol;
using LaserFrameWork;

/// <summary>
/// The client's link to the game server. A frame on the socket is an int32 payload length, an
/// int32 session id, then the payload (a message: Int16 number, then its fields). Frames are read
/// on a background thread into a queue; update() dispatches them on the frame loop.
/// NetBase.Requests.cs holds the request wrappers, NetBase.Replies.cs its own replies.
/// </summary>
public partial class NetBase : protocol.EyeDogProto.ClientRequest.IReceiveRequest
{
    // 版本校验发送的类型和版本, 与 NetControl 请求服务器列表时所发的相同
    private const string CNT_TYPE = "Cat";
    /// <summary>
    /// Sent by update() as the version check on every new link.
    /// </summary>
    private const string CNT_VERSION = "1.36.2";

    /// <summary>
    /// Set to Connect by the reader thread once the game port is open, and back to Disconnect only
    /// by Destroy(). update() dispatches only while it is Connect.
    /// </summary>
    public NetState netstate = NetState.Disconnect;

    // 游戏服务器连接的会话号, 由服务器第一条回复带回
    public int m_asSid;

    // 0 = 登录, 1 = 注册
    public int m_NetConnectFor;

    public bool SleepToConnectFlag;
    /// <summary>
    /// Cleared on every lost link and set again by EnterGame().
    /// </summary>
    public bool StartNIState = true;
    public bool isNetWorkInterrupt;

    public string Dog_gameID = string.Empty;
    public string Dog_zoneID = string.Empty;

    /// <summary>
    /// Raised by EnterGame() after the login flags and GameData are updated.
    /// </summary>
    public static event Action UserEnterGameOKEvent;

    private string m_Account = string.Empty;
    private string m_Password = string.Empty;
    private string m_InviteCode = string.Empty;
    private string m_MacCode = string.Empty;
    private bool m_IsGuest;

    /// <summary>
    /// Kept so that SleepToConnectAgent() can redial the same host and policy port.
    /// </summary>
    private string m_Host;
    private int m_PolicyPort;

    // 登录中 (连接到进入游戏之间) / 已进入游戏
    private bool m_Logining;
    private bool m_InGame;

    /// <summary>
    /// One received frame: the session id from its header and the payload without the 8 header
    /// bytes.
    /// </summary>
    private class Frame
    {
        public int sid;
        public byte[] data;
    }

    /// <summary>
    /// The reader thread holds its own client and compares it with this field; a mismatch means
    /// Destroy() or a newer ConnectPolicy() has taken over.
    /// </summary>
    private TcpClient m_Client;
    private NetworkStream m_Stream;
    /// <summary>
    /// Holds each whole frame write together, so two senders can't interleave their bytes on the
    /// stream.
    /// </summary>
    private readonly object m_SendLock = new object();
    /// <summary>
    /// Filled by the reader thread and drained by update(); every access takes a lock on the queue
    /// itself.
    /// </summary>
    private readonly Queue<Frame> m_Frames = new Queue<Frame>();
    /// <summary>
    /// Set by the reader thread and consumed on the frame loop, so the version check is always sent
    /// from the main thread.
    /// </summary>
    private volatile bool m_JustConnected;
    /// <summary>
    /// Set by the reader thread when the link ends, or by SendMsg on a write error; checkUpdate()
    /// consumes it.
    /// </summary>
    private volatile bool m_LinkLost;

    public NetBase()
    {
    }

    #region 账户设置
    public void SetANPW(string account, string password)
    {
        m_Account = account;
        m_Password = password;
    }

    public void SetANIsGuest(bool isguest)
    {
        m_IsGuest = isguest;
    }

    public void SetANMac_Code(string maccode)
    {
        m_MacCode = maccode;
    }

    public void SetUserAccount(string account, string password, string invitecode)
    {
        m_Account = account;
        m_Password = password;
        m_InviteCode = invitecode;
    }
    #endregion

    #region 连接
    /// <summary>
    /// Fetches the socket policy from host:port, then connects to host:LAST_GAME_PORT. Both run
    /// off the frame loop; update() sends the version check once the link is up.
    /// </summary>
    public void ConnectPolicy(string host, int port)
    {
        // Destroy() comes first so an earlier reader thread sees m_Client change and stops
        // queueing frames.
        Destroy();
        m_Host = host;
        m_PolicyPort = port;
        m_Logining = true;
        m_InGame = false;
        netstate = NetState.Connecting;
        if (UILogin.instance != null)
        {
            UILogin.instance.StartLogInTimer();
        }

        TcpClient client = new TcpClient();
        m_Client = client;
        // The cast keeps the low 16 bits, so the game port always falls in 0..65535.
        int gameport = (ushort)CatsGameDefines.LAST_GAME_PORT;
        LogManager.Log_NetBase("NetBase : ConnectPolicy {0}:{1}, game port {2}", host, port, gameport);

        Thread reader = new Thread(() => Run(client, host, port, gameport));
        // A background thread doesn't keep the process alive while it is blocked on the socket.
        reader.IsBackground = true;
        reader.Start();
    }

    /// <summary>
    /// Reconnects to the last host and logs in again with the stored account (after a drop in game).
    /// </summary>
    public void SleepToConnectAgent()
    {
        if (string.IsNullOrEmpty(m_Host))
        {
            return;
        }
        // A reconnect always logs in and never registers again.
        m_NetConnectFor = 0;
        ConnectPolicy(m_Host, m_PolicyPort);
    }

    public void Destroy()
    {
        TcpClient client = m_Client;
        // m_Client is nulled before Close(). The reader thread, woken by the closed socket, then
        // sees a mismatch and does not set m_LinkLost.
        m_Client = null;
        m_Stream = null;
        if (client != null)
        {
            client.Close();
        }
        lock (m_Frames)
        {
            // Frames still queued from the old link are dropped, so update() never dispatches
            // them.
            m_Frames.Clear();
        }
        m_JustConnected = false;
        m_LinkLost = false;
        netstate = NetState.Disconnect;
    }

    // 后台线程: 取策略文件, 连接游戏端口, 然后一帧一帧读入队列
    private void Run(TcpClient client, string host, int policyport, int gameport)
    {
        try
        {
            // The policy fetch must succeed before the game port is dialled; any exception lands
            // in the catch below and counts as a lost link.
            FetchPolicy(host, policyport);
            client.Connect(host, gameport);
            NetworkStream stream = client.GetStream();
            // ConnectPolicy() or Destroy() may have run while Connect() was blocking; in that case
            // this client is closed and nothing is reported.
            if (m_Client != client)
            {
                client.Close();
                return;
            }
            m_Stream = stream;
            m_JustConnected = true;
            netstate = NetState.Connect;

            byte[] head = new byte[8];
            while (ReadFull(stream, head))
            {
                // Both header fields are little-endian. For example, bytes 05 00 00 00 give a
                // 5-byte payload.
                int len = ToInt(head, 0);
                Frame f = new Frame();
                f.sid = ToInt(head, 4);
                f.data = new byte[len];
                // The peer closed partway through a payload.
                if (!ReadFull(stream, f.data))
                {
                    break;
                }
                lock (m_Frames)
                {
                    // This check runs under the same lock that Destroy() uses to clear the queue,
                    // so a frame from a replaced link is never queued after the clear.
                    if (m_Client != client)
                    {
                        return;
                    }
                    m_Frames.Enqueue(f);
                }
            }
        }
        catch (Exception e)
        {
            LogManager.Log_NetBase("NetBase : link error {0}", e.Message);
        }
        // 被 Destroy 关掉的连接不算掉线
        if (m_Client == client)
        {
            m_LinkLost = true;
        }
    }

    private static void FetchPolicy(string host, int port)
    {
        using (TcpClient policy = new TcpClient(host, port))
        {
            NetworkStream ps = policy.GetStream();
            byte[] req = Encoding.UTF8.GetBytes("<policy-file-request/>\0");
            ps.Write(req, 0, req.Length);
            MemoryStream xml = new MemoryStream();
            int b;
            // Reads until a zero byte or the end of the stream (ReadByte returns -1). The reply's
            // content isn't examined; it only has to be non-empty.
            while ((b = ps.ReadByte()) > 0)
            {
                xml.WriteByte((byte)b);
            }
            if (xml.Length == 0)
            {
                throw new IOException("no socket policy from " + host + ":" + port);
            }
        }
    }

    private static bool ReadFull(NetworkStream s, byte[] buf)
    {
        int off = 0;
        while (off < buf.Length)
        {
            // Read may return fewer bytes than asked for, so the loop continues. A return of 0
            // means the peer closed the stream, and ReadFull reports false.
            int n = s.Read(buf, off, buf.Length - off);
            if (n <= 0)
            {
                return false;
            }
            off += n;
        }
        return true;
    }

    private static int ToInt(byte[] b, int i)
    {
        // Little-endian. For example, bytes 10 27 00 00 give 0x2710, which is 10000.
        return b[i] | (b[i + 1] << 8) | (b[i + 2] << 16) | (b[i + 3] << 24);
    }

    private static void PutInt(byte[] b, int i, int v)
    {
        b[i] = (byte)v;
        b[i + 1] = (byte)(v >> 8);
        b[i + 2] = (byte)(v >> 16);
        b[i + 3] = (byte)(v >> 24);
    }

    public void SendMsg(int sid, byte[] msg)
    {
        // Copied to a local so that a concurrent Destroy() nulling the field can't break the write
        // partway.
        NetworkStream stream = m_Stream;
        if (stream == null)
        {
            LogManager.Log_NetBase("NetBase : not connected, message dropped");
            return;
        }
        // The 8-byte header is written in front of the payload; its length field counts the
        // payload only.
        byte[] frame = new byte[8 + msg.Length];
        PutInt(frame, 0, msg.Length);
        PutInt(frame, 4, sid);
        Buffer.BlockCopy(msg, 0, frame, 8, msg.Length);
        try
        {
            lock (m_SendLock)
            {
                stream.Write(frame, 0, frame.Length);
            }
        }
        catch (Exception e)
        {
            LogManager.Log_NetBase("NetBase : send error {0}", e.Message);
            // A failed write is treated like a failed read, and checkUpdate() handles it on the
            // next frame.
            m_LinkLost = true;
        }
    }
    #endregion

    #region 帧循环
    /// <summary>
    /// Called by NetControl every frame while connected: sends the version check on a new link,
    /// then hands each received frame to the services' parsers and to NetBase's own replies.
    /// </summary>
    public void update()
    {
        if (m_JustConnected)
        {
            m_JustConnected = false;
            // At this point m_asSid still holds its earlier value (0 on the first link), because
            // the reply to this message is what sets it.
            SendMsg(m_asSid, protocol.EyeDogProto.ClientCallback.SendCallback.C2S_LookServerForVersion(CNT_TYPE, CNT_VERSION));
        }
        // Drains every queued frame in one call. The loop stops early if a handler calls Destroy()
        // (for example through EndLogin), because netstate then leaves Connect.
        while (netstate == NetState.Connect)
        {
            Frame f;
            lock (m_Frames)
            {
                if (m_Frames.Count == 0)
                {
                    break;
                }
                f = m_Frames.Dequeue();
            }
            if (m_Logining && UILogin.instance != null)
            {
                // Every frame received during login restarts the login timeout.
                UILogin.instance.ResetLogInTime();
            }
            Dispatch(f.data, f.sid);
        }
    }

    private void Dispatch(byte[] data, int sid)
    {
        // Each parser in turn tries the frame, and the first one that returns true claims it.
        // NetBase's own replies are tried last.
        if (protocol.EyeDogProto.ClientRequest.ReceiveRequest.Parse(this, data, sid)) return;
        if (protocol.FriendProto.ClientRequest.ReceiveRequest.Parse(NetFriend.instance, data, sid)) return;
        if (protocol.MarryProto.ClientRequest.ReceiveRequest.Parse(NetMarry.instance, data, sid)) return;
        if (protocol.PhotoProto.ClientRequest.ReceiveRequest.Parse(NetPhoto.instance, data, sid)) return;
        if (protocol.PremierProto.ClientRequest.ReceiveRequest.Parse(NetPremier.instance, data, sid)) return;
        if (protocol.QzoneProto.ClientRequest.ReceiveRequest.Parse(NetQzone.instance, data, sid)) return;
        if (protocol.RankProto.ClientRequest.ReceiveRequest.Parse(NetRank.instance, data, sid)) return;
        if (protocol.StreetProto.ClientRequest.ReceiveRequest.Parse(NetStreet.instance, data, sid)) return;
        if (protocol.GatherProto.ClientRequest.ReceiveRequest.Parse(NetGather.instance, data, sid)) return;
        if (protocol.GameLogProto.ClientRequest.ReceiveRequest.Parse(NetGameLog.instance, data, sid)) return;
        if (protocol.AdProto.ClientRequest.ReceiveRequest.Parse(NetAd.instance, data, sid)) return;
        if (Parse(data, sid)) return;
        // The message number is the first two payload bytes as a little-endian Int16. For example,
        // 01 80 logs -32767.
        LogManager.Log_NetBase("NetBase : unknown message {0}", (short)(data[0] | (data[1] << 8)));
    }

    /// <summary>
    /// Called by NetControl every frame: turns a lost link into the state the screens read.
    /// During login UILogin shows the drop (isNetWorkInterrupt); in game NetControl reconnects
    /// after a pause (SleepToConnectFlag) and its watch sees StartNIState cleared.
    /// </summary>
    public void checkUpdate()
    {
        if (!m_LinkLost)
        {
            return;
        }
        LogManager.Log_NetBase("NetBase : link lost");
        bool ingame = m_InGame;
        // Destroy() clears m_LinkLost, so each drop is handled only once.
        Destroy();
        StartNIState = false;
        if (ingame)
        {
            // m_InGame stays true here; the ConnectPolicy() that the reconnect goes through resets
            // it to false.
            SleepToConnectFlag = true;
        }
        else
        {
            m_Logining = false;
            isNetWorkInterrupt = true;
            if (UILogin.instance != null)
            {
                UILogin.instance.CloseLogInTimer();
            }
        }
    }
    #endregion

    #region 版本校验 (EyeDogProto)
    public void On_S2C_LookServerForVersionOK(string cnttype, string cntversion, string cntmd5, short filesCount, int sessionID)
    {
        // This session id is used for every later send on this link. Register takes precedence
        // over guest login, and guest login sends an empty account and password with mode 1.
        m_asSid = sessionID;
        if (m_NetConnectFor == 1)
        {
            SendMsg(m_asSid, C2LS_UserRegister(m_Account, m_Password, m_InviteCode, m_MacCode));
        }
        else if (m_IsGuest)
        {
            SendMsg(m_asSid, C2LS_UserLogin(string.Empty, string.Empty, m_MacCode, 1));
        }
        else
        {
            SendMsg(m_asSid, C2LS_UserLogin(m_Account, m_Password, m_MacCode, 0));
        }
    }

    public void On_S2C_LookServerForVersionFail(PtKeyValueInfo res, string cnttype, string cntversion, int sessionID)
    {
        // A rejected version ends the login and closes the link before the update window opens
        // with the server's text.
        EndLogin();
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.OPCloseConectingWaiting(false);
        }
        if (UILogin.instance != null)
        {
            UILogin.instance.OpenVersionUpdateInfoWindow(true, false, ServerLanguageInfoConfig.ParseInfo(res.Value));
        }
    }
    #endregion

    #region 登录结果
    // 登录或注册结束 (失败或注册完成): 停止计时并断开
    private void EndLogin()
    {
        m_Logining = false;
        if (UILogin.instance != null)
        {
            UILogin.instance.CloseLogInTimer();
        }
        // Destroy() sets netstate to Disconnect, which also stops update() from dispatching any
        // further frames.
        Destroy();
    }

    private void EnterGame()
    {
        m_Logining = false;
        // With m_InGame set, a later drop leads to a reconnect instead of the login-screen
        // interrupt.
        m_InGame = true;
        StartNIState = true;
        if (UILogin.instance != null)
        {
            UILogin.instance.CloseLogInTimer();
            UILogin.instance.LoginSucessUpdate(m_IsGuest);
        }
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.OPCloseConectingWaiting(false);
        }
        GameData.instance.LastSucessID = GameData.instance.RoleInfo.UserID;
        if (UserEnterGameOKEvent != null)
        {
            UserEnterGameOKEvent();
        }
        // The scene changes only when entering from the login scene, so a reconnect from inside
        // the game keeps the current scene.
        if (newGameMain.instance.curScene == newGameMain.GameScene.LOGIN_SCENE)
        {
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
            UINursery.HintNotTakeInBaby();
        }
    }
    #endregion
}
