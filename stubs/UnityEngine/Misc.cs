// Stand-in for the Unity engine (written from the game's calls): Time (from EngineLoop), Ping (a real
// ICMP echo), SystemInfo (this machine's id), Space and the SerializeField attribute.
using System;
using System.IO;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime
        {
            get { return EngineLoop.Step; }
        }

        public static int frameCount
        {
            get { return EngineLoop.frameCount; }
        }

        // 循环推进的时间，不是墙钟
        public static float realtimeSinceStartup
        {
            get { return (float)EngineLoop.time; }
        }
    }

    public static class SystemInfo
    {
        // 本机的 machine-id；没有这个文件时用机器名
        public static string deviceUniqueIdentifier
        {
            get
            {
                return File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            }
        }
    }

    /// <summary>
    /// Unity's Space has World (0) and Self (1). This stub has only Self, and its value is 0.
    /// </summary>
    public enum Space
    {
        Self
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    // 收到回应才算完成；无回应则一直未完成，time 为 -1
    public sealed class Ping
    {
        readonly System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
        volatile bool done;
        int mTime = -1;

        public Ping(string address)
        {
            Task.Run(async () =>
            {
                try
                {
                    System.Net.NetworkInformation.PingReply reply = await ping.SendPingAsync(address, 5000);
                    if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        mTime = (int)reply.RoundtripTime;
                        done = true;
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        public bool isDone
        {
            get { return done; }
        }

        public int time
        {
            get { return done ? mTime : -1; }
        }

        public void DestroyPing()
        {
            ping.Dispose();
        }
    }
}
