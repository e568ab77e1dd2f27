// Stand-in for the game's servers, on loopback only: the web server (answers a path with the body
// its data file gives), the socket policy server, and the game server (answers each request message
// by its number with the replies its data file gives). A game frame is an int32 payload length,
// an int32 session id, then the payload; each connection gets its own session id. It keeps no game
// rules and logs every request it gets.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    /// <summary>
    /// Start is the only way to build a Server. It starts all three listeners, then runs the web
    /// loop and one accept loop per socket listener on background threads, and each accepted client
    /// gets a further background thread. The client list and the request log are shared by these
    /// threads, and each is touched only under its own lock. Stop sets the flag and closes the
    /// listeners; a blocked GetContext or AcceptTcpClient then throws, and its loop returns. Stop
    /// also closes any clients still open. Each connection thread removes and closes its own client
    /// when serving ends or throws.
    /// </summary>
    public class Server
    {
        readonly ServerData data;
        readonly HttpListener web = new HttpListener();
        readonly TcpListener policy;
        readonly TcpListener game;
        readonly List<Request> log = new List<Request>();
        readonly List<TcpClient> clients = new List<TcpClient>();
        int lastSession;
        volatile bool stopped;

        Server(int webPort, int policyPort, int gamePort, string dataFile)
        {
            data = ServerData.Load(dataFile);
            web.Prefixes.Add("http://localhost:" + webPort + "/");
            web.Prefixes.Add("http://127.0.0.1:" + webPort + "/");
            policy = new TcpListener(IPAddress.Loopback, policyPort);
            game = new TcpListener(IPAddress.Loopback, gamePort);
        }

        /// <summary>
        /// Starts the three servers on loopback; they run on background threads until Stop.
        /// </summary>
        public static Server Start(int webPort, int policyPort, int gamePort, string dataFile)
        {
            Server s = new Server(webPort, policyPort, gamePort, dataFile);
            s.web.Start();
            s.policy.Start();
            s.game.Start();
            Run(s.ServeWeb);
            Run(() => s.Accept(s.policy, s.ServePolicy));
            Run(() => s.Accept(s.game, s.ServeGame));
            return s;
        }

        public void Stop()
        {
            stopped = true;
            web.Close();
            policy.Stop();
            game.Stop();
            lock (clients)
            {
                foreach (TcpClient c in clients)
                {
                    c.Close();
                }
                clients.Clear();
            }
        }

        /// <summary>
        /// The requests received so far, oldest first.
        /// </summary>
        public Request[] Requests
        {
            get
            {
                lock (log)
                {
                    return log.ToArray();
                }
            }
        }

        void Log(Request r)
        {
            lock (log)
            {
                log.Add(r);
            }
            Console.WriteLine("GameServer: " + r);
        }

        static void Run(ThreadStart work)
        {
            Thread t = new Thread(work);
            t.IsBackground = true;
            t.Start();
        }

        void ServeWeb()
        {
            while (!stopped)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = web.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string path = ctx.Request.Url.AbsolutePath;
                Log(new Request { Kind = "web", Path = path, Body = body });

                string answer;
                if (data.Web.TryGetValue(path, out answer))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    ctx.Response.ContentType = "text/plain; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
        }

        void Accept(TcpListener listener, Action<TcpClient> serve)
        {
            while (!stopped)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (clients)
                {
                    clients.Add(client);
                }
                Run(() =>
                {
                    try
                    {
                        serve(client);
                    }
                    catch (Exception)
                    {
                        // 客户端断开
                    }
                    lock (clients)
                    {
                        clients.Remove(client);
                    }
                    client.Close();
                });
            }
        }

        // 读到 0 字节为止的策略请求, 回答策略文件加一个 0 字节
        void ServePolicy(TcpClient client)
        {
            NetworkStream s = client.GetStream();
            int b;
            while ((b = s.ReadByte()) > 0)
            {
            }
            Log(new Request { Kind = "policy" });
            byte[] answer = Encoding.UTF8.GetBytes(data.Policy + "\0");
            s.Write(answer, 0, answer.Length);
        }

        void ServeGame(TcpClient client)
        {
            NetworkStream s = client.GetStream();
            int session = Interlocked.Increment(ref lastSession);
            byte[] head = new byte[8];
            while (ReadFull(s, head))
            {
                byte[] msg = new byte[BinaryPrimitives.ReadInt32LittleEndian(head)];
                if (!ReadFull(s, msg))
                {
                    return;
                }
                short msgNO = BinaryPrimitives.ReadInt16LittleEndian(msg);
                Log(new Request { Kind = "game", Session = session, MsgNO = msgNO, Data = msg });
                foreach (byte[] reply in data.Replies(msgNO))
                {
                    byte[] frame = new byte[8 + reply.Length];
                    BinaryPrimitives.WriteInt32LittleEndian(frame, reply.Length);
                    BinaryPrimitives.WriteInt32LittleEndian(frame.AsSpan(4), session);
                    reply.CopyTo(frame, 8);
                    s.Write(frame, 0, frame.Length);
                }
            }
        }

        static bool ReadFull(NetworkStream s, byte[] buf)
        {
            int off = 0;
            while (off < buf.Length)
            {
                int n = s.Read(buf, off, buf.Length - off);
                if (n <= 0)
                {
                    return false;
                }
                off += n;
            }
            return true;
        }
    }
}
